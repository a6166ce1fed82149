// Page scripts of the Dashboard area, on jQuery, jQuery UI and Flot. The code-behind registers calls to these
// functions as startup scripts.

// ---- General.aspx, Wireless.aspx: charts, portlets, polling of RealDash.ashx ----

var dashHandler = siteRoot + 'Web/Dashboard/';
// How often the real-time parts are asked again (ms).
var dashPollInterval = 30000;
var dashTimers = {};

function dashTimer(name, fn) {
    clearTimeout(dashTimers[name]);
    dashTimers[name] = fn ? setTimeout(fn, dashPollInterval) : null;
}

// The series the code serialises ({label, data: [[x, y], ...], color}) as Flot draws them, by the chart type
// of ChartOptionsEntity. A pie (Flot's pie plugin, which the master loads) has a slice per series, labelled on the
// slice with its value (Flot's legend has no key for a slice, so a pie shows none).
function dashPlot(div, series, opts) {
    if (!div.length) {
        return;
    }
    var type = opts.ChartType || 'Line';
    var number = function (v) { return v === null || v === '' ? null : Number(v); };
    var options = { legend: { show: !opts.IsHideLegend, position: 'nw' }, grid: { hoverable: true, clickable: true }, xaxis: {}, yaxis: {} };
    var data;
    if (type === 'Pie' || type === 'PieOne') {
        data = $.map(series, function (s, i) {
            var value = number(s.data && s.data[0] ? s.data[0][1] : 0);
            return { label: s.label + ' (' + value + ')', color: s.color, data: [[i, value]] };
        });
        options.series = { pie: { show: true, label: { show: true } } };
        options.legend.show = false;
    } else {
        data = $.map(series, function (s) {
            return { label: s.label, color: s.color, data: $.map(s.data || [], function (p) { return [[number(p[0]), number(p[1])]]; }) };
        });
        if (type === 'Bar' || type === 'StackedBar') {
            options.series = { bars: { show: true, barWidth: 0.6, align: 'center' }, stack: type === 'StackedBar' ? true : null };
            // XaxisTicks, a string[,], comes serialised row after row: position, label, position, label...
            if (opts.XaxisTicks) {
                options.xaxis.ticks = $.map(opts.XaxisTicks, function (t, i) { return i % 2 === 0 && opts.XaxisTicks[i + 1] !== null ? [[number(t), opts.XaxisTicks[i + 1]]] : null; });
            }
        } else {
            options.series = { lines: { show: true, fill: type.indexOf('Area') >= 0 }, points: { show: true, radius: 2 }, stack: type === 'StackedAreaLine' ? true : null };
            options.xaxis.mode = 'time';
            options.xaxis.timeBase = 'milliseconds';
        }
    }
    if ((opts.YaxisMin !== null && opts.YaxisMin !== undefined) || (opts.YaxisMax !== null && opts.YaxisMax !== undefined)) {
        options.yaxis.autoScale = "none";
    }
    if (opts.YaxisMin !== null && opts.YaxisMin !== undefined) {
        options.yaxis.min = opts.YaxisMin;
    }
    if (opts.YaxisMax !== null && opts.YaxisMax !== undefined) {
        options.yaxis.max = opts.YaxisMax;
    }
    div.css({ width: opts.Width ? (String(opts.Width).indexOf('%') >= 0 ? opts.Width : opts.Width + 'px') : '100%', height: (opts.Height || 200) + 'px' });
    var points = 0;
    $.each(data, function (i, s) { points += s.data.length; });
    div.attr('data-points', points);
    $.plot(div, data, options);
    // ClickParameter: "label,url;label,url" (a bar or slice opens the page of its label).
    if (opts.ClickParameter) {
        var links = {};
        $.each(opts.ClickParameter.split(';'), function (i, pair) {
            var at = pair.indexOf(',');
            if (at > 0) {
                links[pair.substring(0, at)] = pair.substring(at + 1);
            }
        });
        div.off('plotclick').on('plotclick', function (e, pos, item) {
            if (!item) {
                return;
            }
            var ticks = options.xaxis.ticks;
            var label = ticks && ticks[item.dataIndex] && (type.indexOf('Bar') >= 0 || type.indexOf('Pie') >= 0) ? ticks[item.datapoint[0]] : null;
            var url = links[label ? label[1] : item.series.label] || links[series[item.seriesIndex] ? series[item.seriesIndex].label : ''];
            if (url) {
                location.href = url;
            }
        });
    }
}

// BaseChartControl.InitView: draw('<series JSON>', '<ChartOptionsEntity JSON>').
function draw(dataJson, optionsJson) {
    var opts = JSON.parse(optionsJson);
    dashPlot($('#' + opts.DivId), JSON.parse(dataJson), opts);
}

// SensorRealTimeChartControl.InitView: drawRealTime('<series JSON>', '(<ChartOptionsEntity JSON>)').
function drawRealTime(dataJson, optionsJson) {
    var opts = JSON.parse(optionsJson.replace(/^\(|\)$/g, ''));
    opts.ChartType = 'Line';
    dashPlot($('#' + opts.DivId), JSON.parse(dataJson), opts);
}

// The core machine's real-time chart (cpu, ram, tfc) from RealDash.ashx (realData): ["<series with ' quotes>",
// "<first time>"(, "<traffic unit>")]; asked again while the chart shows.
function coreCustomAjaxChart(type) {
    var panel = $('.coreChart_' + type);
    if (!panel.length) {
        return;
    }
    var mac = panel.closest('.portlet').find('select[class*=Cluster]').val() || '';
    $.ajax({ url: dashHandler + 'RealDash.ashx', data: { method: 'realData', realType: type, mac: mac }, cache: false, dataType: 'text' })
        .done(function (text) {
            var answer = [];
            try {
                answer = JSON.parse(text || '[]');
            } catch (e) {
            }
            if (answer.length >= 2) {
                var opts = { ChartType: 'Line', YaxisMin: type === 'tfc' ? null : 0, YaxisMax: type === 'tfc' ? null : 100, Unit: answer[2] || '%' };
                dashPlot(panel.find('.chartPlaceholder').first(), JSON.parse(answer[0].replace(/'/g, '"')), opts);
            }
        });
    dashTimer('real' + type, function () { coreCustomAjaxChart(type); });
}

// A history chart or a table replaces the real-time chart: it is no longer asked for.
function clearReal(type) {
    dashTimer('real' + type, null);
}

// The core tables (and the storage pie) are refreshed by their refresh button; the timer asks the real-time
// chart again when it shows.
function setCoreTimeout(type) {
    if (type !== 'storage' && $('.coreChart_' + type).length) {
        dashTimer('real' + type, function () { coreCustomAjaxChart(type); });
    }
}

function clearCoreTimeout(type) {
    dashTimer('real' + type, null);
}

// The device-status counts from RealDash.ashx (devStatusData): the bar chart is drawn again while it shows.
function setDevStatusTimeout() {
    dashTimer('devStatus', function () {
        $.ajax({ url: dashHandler + 'RealDash.ashx', data: { method: 'devStatusData' }, cache: false, dataType: 'text' })
            .done(function (text) {
                var bar = $('#p_devStatus .chartPlaceholder');
                if (text && bar.length && bar.data('plot')) {
                    var kinds = JSON.parse(text);
                    var plot = bar.data('plot');
                    var series = plot.getData();
                    $.each(['online', 'offline', 'unknown'], function (i, key) {
                        if (series[i]) {
                            series[i].data = $.map(kinds, function (k, j) { return [[j, k[key]]]; });
                        }
                    });
                    plot.setData(series);
                    plot.draw();
                }
                setDevStatusTimeout();
            });
    });
}

// The event summary's real-time pie from RealDash.ashx (eventData).
function setEvtTimeout() {
    dashTimer('evt', function () {
        var wireless = $('.dashboard').data('dash-type') === 'DashWireless' ? 'wireless' : 'overview';
        $.ajax({ url: dashHandler + 'RealDash.ashx', data: { method: 'eventData', wireless: wireless, showType: 'pie' }, cache: false, dataType: 'text' })
            .done(function (text) {
                var answer = JSON.parse(text || '{}');
                var pie = $('#p_evtSmy .chartPlaceholder').first();
                if (answer.pieData && pie.length) {
                    dashPlot(pie, JSON.parse(answer.pieData.replace(/'/g, '"')), { ChartType: 'Pie' });
                }
                setEvtTimeout();
            });
    });
}

function clearEvtTimeout() {
    dashTimer('evt', null);
}

// The other real-time portlets, by their timer's name: their refresh button's handler binds them again and sets the
// timer again.
var dashRefreshed = { probe: 'p_probe', crit: 'p_topCrit', apSmy: 'p_apSmy', auth: 'p_auth', protocal: 'p_protocal', ssid: 'p_ssid', wlRelation: 'p_wlsRelation' };

// When the timer ends, the portlet's refresh button is posted in the background, as its update panel did: the portlet
// and the page's state fields are taken from the answer, and the answer's startup scripts (the portlet's chart, its
// timer set again) run.
function dashRefresh(name) {
    dashTimer(name, function () {
        var form = $('form').first();
        var portlet = $('#' + dashRefreshed[name]);
        var target = (portlet.find('.refresh').attr('href') || '').match(/__doPostBack\('([^']*)'/);
        if (!target) {
            return;
        }
        var data = $.grep(form.serializeArray(), function (f) { return f.name !== '__EVENTTARGET' && f.name !== '__EVENTARGUMENT'; });
        data.push({ name: '__EVENTTARGET', value: target[1] }, { name: '__EVENTARGUMENT', value: '' });
        $.ajax({ url: form.attr('action'), type: 'POST', data: $.param(data), dataType: 'text' }).done(function (html) {
            var answer = $(new DOMParser().parseFromString(html, 'text/html'));
            portlet.html(answer.find('#' + portlet.attr('id')).html());
            answer.find('form input[type=hidden][id^=__]').each(function () {
                $('#' + this.id).val(this.value);
            });
            $.globalEval(answer.find('form script:not([src])').last().text());
        });
    });
}

function setProbeTimeout() { dashRefresh('probe'); }
function clearProbeTimeout() { dashTimer('probe', null); }
function setCritTimeout() { dashRefresh('crit'); }
function clearCritTimeout() { dashTimer('crit', null); }
function setAPSmyTimeout() { dashRefresh('apSmy'); }
function setAuthTimeout() { dashRefresh('auth'); }
function setProtocalTimeout() { dashRefresh('protocal'); }
function clearProtocalTimeout() { dashTimer('protocal', null); }
function setSSIDTimeout() { dashRefresh('ssid'); }
function setWlRelationTimeout() { dashRefresh('wlRelation'); }

// The grids keep their header row in place by CSS; nothing to do here.
function fixGridHeader(id) { }
function setNodataColspan(gridId) { }

// A portlet's menu of views (chart, table).
function toggleShowType(link) {
    $(link).closest('.portlet').find('.showTypeMenu').first().toggleClass('Hidden');
    return false;
}

function ShowCkAuto(divId, link) {
    $('#' + divId).toggleClass('Hidden');
}

// A link inside a portlet opens its page without starting a drag.
function stopPP(e) {
    if (e) {
        e.stopPropagation();
    }
}

// A dialog of the page (a div.dialog) with its title, kept inside the form so its buttons post back.
function subWindowShow(id, title) {
    $('#' + id).removeClass('Hidden').dialog({ title: title, modal: false, width: 'auto', appendTo: $('form').first(), close: function () { $(this).addClass('Hidden'); } });
}

// The portlets' order: sortable columns (not for a read-only user), laid out as saved for the workspace.
function SortableDB(start, update, readOnly) {
    var board = $('.dashboard');
    $.ajax({ url: dashHandler + 'RealDash.ashx', data: { method: 'getDashPortlets', dashType: board.data('dash-type') }, cache: false, dataType: 'text' })
        .done(function (text) {
            var saved = {};
            try {
                saved = JSON.parse(text || '{}');
            } catch (e) {
            }
            $.each(saved, function (column, portlets) {
                var target = board.find('#' + column);
                $.each(portlets, function (i, id) {
                    target.append(board.find('#' + id));
                });
            });
        });
    board.find('.dashColumn').sortable({ connectWith: '.dashColumn', handle: '.portletHead', start: start, update: update, disabled: !!readOnly });
}

function dashDrapStart(e, ui) {
    ui.placeholder.height(ui.item.height());
}

// Saves the order through RealDash.ashx (saveDashSort): "column:portlet,portletωcolumn:...".
function dashDrapUpdate() {
    var board = $('.dashboard');
    var para = board.find('.dashColumn').map(function () {
        return this.id + ':' + $(this).children('.portlet').map(function () { return this.id; }).get().join(',');
    }).get().join('ω');
    $.ajax({ url: dashHandler + 'RealDash.ashx', type: 'POST', data: { method: 'saveDashSort', dashType: board.data('dash-type'), para: para }, dataType: 'text' });
}

// The overview's real-time parts start with the page.
$(function () {
    if ($('.dashboard').length) {
        $.each(['cpu', 'ram', 'tfc'], function (i, type) {
            if ($('.coreChart_' + type).length) {
                coreCustomAjaxChart(type);
            }
        });
        if ($('#p_evtSmy .chartPlaceholder').length) {
            setEvtTimeout();
        }
        // So do the portlets refreshed by their button, unless their time span is a past one.
        $.each(dashRefreshed, function (name, id) {
            var span = $('#' + id + ' .portletBar select').first();
            if ($('#' + id + ' .refresh').length && (!span.length || span.val() === 'RT')) {
                dashRefresh(name);
            }
        });
    }
});

// ---- Customized.aspx: the user's boards and widgets through CustomizedDash.ashx ----

var cusHandler = dashHandler + 'CustomizedDash.ashx';
var orgWidgetName = '';
var cusBoards = [];
var cusShown = 0; // the latest showDash: an answer to an earlier one is dropped
// A widget's data by its kind: the handler's method and the sensor its cycle is read from.
var cusKinds = {
    Ping: ['GetPingData', 'Sensor_Ping'], CPU: ['GetCpuData', 'Sensor_CPULoadPercent'], Memory: ['GetMemoryData', 'Sensor_MemoryFreeReal'],
    PortTraffic: ['GetPortTraffic', 'Sensor_PortTraffic'], PortErrorPacket: ['GetPortErrorPacket', 'Sensor_ErrorPackets'],
    WirelessTrafficByte: ['GetWirelessTrafficByte', 'Sensor_WLANUtilizationBytes'], WirelessTrafficPacket: ['GetWirelessTrafficPacket', 'Sensor_WLANUtilizationPackets'],
    WirelessErrorPacket: ['GetWirelessErrorPacket', 'Sensor_WirelessErrorPackets'], APStatus: ['GetAPStatus', 'Sensor_WirelessAccessPointsInfo'],
    SSIDClient: ['GetSSIDClient', 'Sensor_WirelessClientsInfo'], ClientCount: ['GetClientCount', 'Sensor_WirelessClientsInfo'],
    ProtocolClient: ['GetProtocolClient', 'Sensor_WirelessClientsInfo'], AuthenticaClient: ['GetAuthenticaClient', 'Sensor_WirelessClientsInfo'],
    CustomSNMP: ['GetCusSensorData', 'Sensor_SNMP'], CustomHTTP: ['GetCusSensorData', 'Sensor_HTTP']
};
var cusSensorKinds = {
    Sensor_Ping: 'Ping', Sensor_CPULoadPercent: 'CPU', Sensor_MemoryFreeReal: 'Memory', Sensor_PortTraffic: 'PortTraffic', Sensor_ErrorPackets: 'PortErrorPacket',
    Sensor_WLANUtilizationBytes: 'WirelessTrafficByte', Sensor_WLANUtilizationPackets: 'WirelessTrafficPacket', Sensor_WirelessErrorPackets: 'WirelessErrorPacket',
    Sensor_WirelessAccessPointsInfo: 'APStatus', Sensor_SNMP: 'CustomSNMP', Sensor_HTTP: 'CustomHTTP'
};

function cusText(id) {
    return $('#' + id).text();
}

// The handler answers JavaScript object literals (keys without quotes) as well as JSON.
function cusParse(text) {
    try {
        return new Function('return (' + (text || 'null') + ');')();
    } catch (e) {
        return null;
    }
}

function cusCall(method, data, done) {
    $.ajax({ url: cusHandler, type: 'POST', data: $.extend({ method: method }, data), dataType: 'text', cache: false }).done(done);
}

function toggleLayer(id) {
    $('.cusLayer').filter(function () { return this.id !== id; }).addClass('Hidden');
    if (id) {
        $('#' + id).toggleClass('Hidden');
    }
}

function closeCusDialog(id) {
    var d = $('#' + id);
    if (d.hasClass('ui-dialog-content')) {
        d.dialog('close');
    }
    d.addClass('Hidden');
}

function cusDialogMsg(id, msg) {
    $('#' + id + ' .dialogMsg').text(msg || '');
}

// A dialog open across a postback of its own controls opens again after it.
function keepCusDialog(id) {
    sessionStorage.setItem('cusDialog', id);
}

function currentDashId() {
    return sessionStorage.getItem('cusDashId') || '';
}

function loadDashboards(selectId) {
    cusCall('GetDashboards', {}, function (text) {
        var list = cusParse(text);
        cusBoards = $.isArray(list) ? list : [];
        var id = selectId || currentDashId();
        if (!$.grep(cusBoards, function (b) { return b.dashId === id; }).length) {
            id = cusBoards.length ? cusBoards[0].dashId : '';
        }
        showDashList();
        showDash(id);
    });
}

function showDashList() {
    var filter = ($('[id$=hidSearchVal]').val() || '').toUpperCase();
    var ul = $('#dashList').empty();
    $.each(cusBoards, function (i, b) {
        if (filter && b.dashName.toUpperCase().indexOf(filter) < 0) {
            return;
        }
        $('<li class="dashItem"></li>').attr('id', b.dashId).append($('<a href="#"></a>').text(b.dashName).on('click', function () {
            toggleLayer('');
            showDash(b.dashId);
            return false;
        })).appendTo(ul);
    });
}

// The board list's order (drag) is saved through saveDashSort.
function sortDashList() {
    $('#dashList').sortable({
        update: function () {
            cusCall('saveDashSort', { para: $('#dashList li').map(function () { return this.id; }).get().join(',') }, function () { });
        }
    });
}

function searchDash(clear) {
    if (clear) {
        $('[id$=TxtSearch]').val('');
    }
    $('[id$=hidSearchVal]').val($('[id$=TxtSearch]').val());
    showDashList();
}

function showDash(id) {
    var shown = ++cusShown;
    var board = $.grep(cusBoards, function (b) { return b.dashId === id; })[0];
    sessionStorage.setItem('cusDashId', board ? id : '');
    $('#noBoard').toggleClass('Hidden', !!board);
    $('#boardInfo').toggleClass('Hidden', !board);
    $('.needBoard').toggle(!!board);
    $('.cusDashboard .dashColumn').empty();
    $('#noWidget').addClass('Hidden');
    if (!board) {
        return;
    }
    $('#boardName').text(board.dashName);
    $('[id$=LabelShowPVDesc]').text(board.dashDesc);
    cusCall('GetWidgets', { dashId: id }, function (text) {
        if (shown !== cusShown) {
            return;
        }
        var widgets = cusParse(text);
        widgets = $.isArray(widgets) ? widgets : [];
        $('#noWidget').toggleClass('Hidden', widgets.length > 0);
        $.each(widgets, function (i, w) {
            addWidgetPortlet(w, w.Position === 'right' ? 'right' : 'left');
        });
    });
}

function openCreateDash() {
    toggleLayer('');
    $('[id$=TxtBoardName], [id$=TxtBoardDesc]').val('');
    cusDialogMsg('createDash');
    subWindowShow('createDash', cusText('titleCreateDash'));
}

function openRenameDash() {
    var board = $.grep(cusBoards, function (b) { return b.dashId === currentDashId(); })[0];
    if (!board) {
        return;
    }
    $('[id$=TxtUpdName]').val(board.dashName);
    $('[id$=TextBox1]').val(board.dashDesc);
    cusDialogMsg('renameDash');
    subWindowShow('renameDash', cusText('titleEditDash'));
}

// The name is required, and checked by CheckDash (a board's name is unique in the workspace) before it is saved.
function checkDashName(dialog, name, orgName, next) {
    if (!name) {
        cusDialogMsg(dialog, cusText('msgFieldRequired'));
        return;
    }
    cusCall('CheckDash', { fieldId: dialog, fieldValue: encodeURIComponent(name), orgBoardName: encodeURIComponent(orgName) }, function (text) {
        var answer = cusParse(text) || {};
        if (answer.jsonValidateReturn && answer.jsonValidateReturn[2] === 'true') {
            next();
        } else {
            cusDialogMsg(dialog, cusText('msgExistName'));
        }
    });
}

function createDash() {
    var name = $.trim($('[id$=TxtBoardName]').val()), desc = $('[id$=TxtBoardDesc]').val();
    checkDashName('createDash', name, '', function () {
        cusCall('CreateDash', { dashName: name, dashDesc: desc }, function (text) {
            var id = (text || '').split(',')[0];
            closeCusDialog('createDash');
            loadDashboards(id);
        });
    });
}

function updateDash() {
    var board = $.grep(cusBoards, function (b) { return b.dashId === currentDashId(); })[0];
    var name = $.trim($('[id$=TxtUpdName]').val()), desc = $('[id$=TextBox1]').val();
    checkDashName('renameDash', name, board.dashName, function () {
        cusCall('UpdateDash', { dashId: board.dashId, dashName: name, dashDesc: desc }, function () {
            closeCusDialog('renameDash');
            loadDashboards(board.dashId);
        });
    });
}

function delDash() {
    toggleLayer('');
    cusCall('DelDash', { dashId: currentDashId() }, function () {
        loadDashboards('');
    });
}

// Add widget: the page binds the device list and opens the widget dialog (LbtnCreateWdg).
function addWidgetClick() {
    toggleLayer('');
    $('[id$=LbtnCreateWdg]')[0].click();
    return false;
}

function floatlayerPositionAuto(layerId, divId) {
    subWindowShow(layerId, cusText('titleCreateWidget'));
}

// A device is chosen: its sensors are listed (LbtnBindDDlist) and the widget dialog stays open.
function bindDevSensors() {
    closeCusDialog('chooseDeviceDialog');
    keepCusDialog('createWidget');
    $('[id$=LbtnBindDDlist]')[0].click();
}

function clearSensorInstance() {
    $('[id$=HiddenFieldSensorId]').val('');
    $('[id$=Label4]').text('');
}

function pickCusSensor(link) {
    var item = $(link).parent();
    $('[id$=HiddenFieldSensorId]').val(item.find('input[type=hidden]').val());
    $('[id$=Label4]').text($(link).text());
}

function createWidget() {
    var name = $.trim($('[id$=txtWdgName]').val());
    var devId = $('[id$=HiddenFieldDeviceId]').val();
    var sensor = $('[id$=DownListSensorType]').val();
    if (!devId || !sensor) {
        cusDialogMsg('createWidget', cusText('msgChooseDev'));
        return;
    }
    var kind = sensor === 'Sensor_WirelessClientsInfo' ? $('[id$=DDlistSSID]').val() : cusSensorKinds[sensor];
    var para = [devId, kind, 0, 0];
    if (kind === 'CustomSNMP' || kind === 'CustomHTTP') {
        var sensorId = $('[id$=HiddenFieldSensorId]').val();
        if (!sensorId) {
            cusDialogMsg('createWidget', cusText('msgChooseSensor'));
            return;
        }
        para.push(sensorId, $('[id$=Label4]').text());
    }
    var dashId = currentDashId();
    cusCall('CheckWidget', { fieldId: 'createWidget', fieldValue: encodeURIComponent(name), orgWidgetName: encodeURIComponent(orgWidgetName), DashId: dashId }, function (text) {
        var answer = cusParse(text) || {};
        if (!answer.jsonValidateReturn || answer.jsonValidateReturn[2] !== 'true') {
            cusDialogMsg('createWidget', cusText('msgExistName'));
            return;
        }
        cusCall('CreateWidget', { dashId: dashId, wdgName: name, para: para.join(',') }, function () {
            closeCusDialog('createWidget');
            $('[id$=txtWdgName]').val('');
            showDash(dashId);
        });
    });
}

// A widget: its name with rename and delete, its span (D1 ... Y1), chart or table, and its device.
function addWidgetPortlet(w, column) {
    var portlet = $('<div class="portlet widget"></div>').attr('id', w.WdgId).data('widget', w);
    var head = $('<div class="portletHead"></div>').appendTo(portlet);
    $('<span class="wdgName"></span>').text(w.WdgName).appendTo(head);
    $('<a href="#" class="wdgRename cusAction"></a>').text(cusText('textRename')).on('click', function () { renameWidget(portlet); return false; }).appendTo(head);
    $('<a href="#" class="wdgDelete cusAction"></a>').text(cusText('textDelete')).on('click', function () {
        cusCall('DelWidget', { wdgId: w.WdgId }, function () { showDash(currentDashId()); });
        return false;
    }).appendTo(head);
    var bar = $('<div class="portletBar"></div>').appendTo(portlet);
    var span = $('<select class="wdgSpan"></select>').appendTo(bar);
    $.each(['D1', 'D7', 'M1', 'M3', 'M6', 'Y1'], function (i, v) { $('<option></option>').val(i + 1).text(v).appendTo(span); });
    var style = $('<select class="wdgStyle"></select>').appendTo(bar);
    $('<option value="Chart"></option>').text(cusText('textChart')).appendTo(style);
    $('<option value="Table"></option>').text(cusText('textTable')).appendTo(style);
    var port = $('<select class="wdgPort Hidden"></select>').appendTo(bar);
    $('<span class="wdgDev"></span>').appendTo(bar);
    $('<div class="wdgBody"></div>').appendTo(portlet);
    bar.find('select').on('change', function () { loadWidgetData(portlet); });
    $('.cusDashboard #' + column).append(portlet);
    var kind = cusKinds[w.DataKind] || [];
    cusCall('GetWdgInfo', { devId: w.DevId, sensorType: kind[1] }, function (text) {
        var info = (text || '').split(',');
        if (info.length >= 3) {
            portlet.find('.wdgDev').text(info[0] + ' (' + info[1] + ')');
        }
    });
    if (w.SensorId) {
        cusCall('GetSensorMonitor', { devId: w.DevId, sensorType: kind[1], cusSensorId: w.SensorId }, function () { });
    }
    if (w.DataKind === 'PortTraffic' || w.DataKind === 'PortErrorPacket' || w.DataKind === 'SSIDClient') {
        var ssid = w.DataKind === 'SSIDClient';
        cusCall(ssid ? 'GetOneDeviceSSID' : 'GetOneDevicePort', { devId: w.DevId, sensorType: kind[1] }, function (text) {
            var items = cusParse(text);
            port.removeClass('Hidden');
            $.each($.isArray(items) ? items : [], function (i, p) {
                $('<option></option>').val(ssid ? p.SSIDName : p.PortNum).text(ssid ? p.SSIDName : p.PortName).appendTo(port);
            });
            loadWidgetData(portlet);
        });
    } else {
        loadWidgetData(portlet);
    }
}

function loadWidgetData(portlet) {
    var w = portlet.data('widget'), kind = cusKinds[w.DataKind] || [];
    var style = portlet.find('.wdgStyle').val(), body = portlet.find('.wdgBody');
    var data = { devId: w.DevId, circleTime: portlet.find('.wdgSpan').val(), showStyle: style, cusSensorId: w.SensorId || '' };
    data[w.DataKind === 'SSIDClient' ? 'ssidName' : 'portIndex'] = portlet.find('.wdgPort').val() || '';
    cusCall(kind[0], data, function (text) {
        var answer = cusParse(text);
        body.empty();
        if (style === 'Chart' && answer && answer.ChartData) {
            var plot = $('<div class="chartPlaceholder"></div>').appendTo(body);
            dashPlot(plot, JSON.parse(answer.ChartData.replace(/'/g, '"')), { ChartType: 'Line' });
        } else if ($.isArray(answer) && answer.length) {
            var table = $('<table class="grid"></table>').appendTo($('<div class="dashGrid"></div>').appendTo(body));
            var keys = Object.keys(answer[0]);
            var tr = $('<tr></tr>').appendTo(table);
            $.each(keys, function (i, k) { $('<th></th>').text(k).appendTo(tr); });
            $.each(answer, function (i, row) {
                var r = $('<tr></tr>').appendTo(table);
                $.each(keys, function (j, k) { $('<td></td>').text(row[k]).appendTo(r); });
            });
        } else {
            $('<span class="noData"></span>').text(cusText('textNoData')).appendTo(body);
        }
    });
}

// Rename in place: the name is checked by CheckWidget (unique on its board), then saved (UpdWidget).
function renameWidget(portlet) {
    var w = portlet.data('widget'), head = portlet.find('.portletHead');
    if (head.find('.wdgNameText').length) {
        return;
    }
    var input = $('<input type="text" class="wdgNameText" maxlength="64" />').val(w.WdgName);
    var msg = $('<span class="wdgMsg"></span>');
    var save = $('<a href="#" class="wdgSave cusAction"></a>').text($('[id$=LbtnApplyWdg]').first().text()).on('click', function () {
        var name = $.trim(input.val());
        cusCall('CheckWidget', { fieldId: w.WdgId, fieldValue: encodeURIComponent(name), orgWidgetName: encodeURIComponent(w.WdgName), DashId: currentDashId() }, function (text) {
            var answer = cusParse(text) || {};
            if (!answer.jsonValidateReturn || answer.jsonValidateReturn[2] !== 'true') {
                msg.text(cusText('msgExistName'));
                return;
            }
            cusCall('UpdWidget', { wdgId: w.WdgId, wdgName: name }, function () {
                w.WdgName = name;
                head.find('.wdgName').text(name).show();
                input.remove(); save.remove(); msg.remove();
            });
        });
        return false;
    });
    head.find('.wdgName').hide();
    head.prepend(input, save, msg);
}

// The widgets' order (drag between the columns) is saved through saveWdgSort: "left:id,idωright:id".
function sortWidgets() {
    $('.cusDashboard .dashColumn').sortable({
        connectWith: '.cusDashboard .dashColumn', handle: '.portletHead',
        update: function () {
            var para = $('.cusDashboard .dashColumn').map(function () {
                return this.id + ':' + $(this).children('.portlet').map(function () { return this.id; }).get().join(',');
            }).get().join('ω');
            cusCall('saveWdgSort', { dashId: currentDashId(), para: para }, function () { });
        }
    });
}

// A read-only user sees the boards without their actions.
function disableAction() {
    $('.customized').addClass('readOnly');
    $('.cusDashboard .dashColumn').sortable('disable');
    $('#dashList').sortable('disable');
}

$(function () {
    if (!$('.customized').length) {
        return;
    }
    sortDashList();
    sortWidgets();
    loadDashboards(currentDashId());
    if ($('[id$=HiddenFieldDeviceId]').val()) {
        $('#sensorCon').show();
    }
    var keep = sessionStorage.getItem('cusDialog');
    sessionStorage.removeItem('cusDialog');
    if (keep && !$('#' + keep).hasClass('ui-dialog-content')) {
        subWindowShow(keep, cusText('titleCreateWidget'));
    }
    $(window).on('beforeunload', function () {
        if ($('#createWidget').hasClass('ui-dialog-content') && $('#createWidget').dialog('isOpen') && !sessionStorage.getItem('cusDialog')) {
            keepCusDialog('createWidget');
        }
    });
});
