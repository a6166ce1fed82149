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
// of ChartOptionsEntity. Flot is served without its pie plugin: a pie is drawn as one bar per slice, the slice's
// value beside its label in the legend.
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
        options.series = { bars: { show: true, barWidth: 0.6, align: 'center' } };
        options.xaxis.ticks = $.map(series, function (s, i) { return [[i, s.label]]; });
    } else {
        data = $.map(series, function (s) {
            return { label: s.label, color: s.color, data: $.map(s.data || [], function (p) { return [[number(p[0]), number(p[1])]]; }) };
        });
        if (type === 'Bar' || type === 'StackedBar') {
            options.series = { bars: { show: true, barWidth: 0.6, align: 'center' }, stack: type === 'StackedBar' ? true : null };
            if (opts.XaxisTicks) {
                options.xaxis.ticks = $.map(opts.XaxisTicks, function (t) { return t && t[1] !== null ? [[number(t[0]), t[1]]] : null; });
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

// The other portlets are refreshed by their own refresh button (a postback); their timers ask nothing.
function setProbeTimeout() { }
function clearProbeTimeout() { }
function setCritTimeout() { }
function clearCritTimeout() { }
function setAPSmyTimeout() { }
function setAuthTimeout() { }
function setProtocalTimeout() { }
function clearProtocalTimeout() { }
function setSSIDTimeout() { }
function setWlRelationTimeout() { }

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
    $('#' + id).removeClass('Hidden').dialog({ title: title, modal: false, width: 'auto', appendTo: '#formID', close: function () { $(this).addClass('Hidden'); } });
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
    }
});
