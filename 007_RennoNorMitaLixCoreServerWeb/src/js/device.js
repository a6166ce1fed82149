// Scripts of the device list and the device page (Monitor area), on jQuery.

/* DevView.aspx, DeviceDetail.aspx and its tabs (DevicePageOverviewTab1, DevicePageWirelessTab,
   DevicePageManagedAPTab, DevicePageLogsTab) with their controls; DeviceViewHandler.ashx */

// Posts a control back; while another partial postback runs, waits for its end (a second one would cancel it).
function monitorPostBack(name, argument) {
    var prm = window.Sys && Sys.WebForms ? Sys.WebForms.PageRequestManager.getInstance() : null;
    if (prm && prm.get_isInAsyncPostBack()) {
        var resume = function () {
            prm.remove_endRequest(resume);
            monitorPostBack(name, argument);
        };
        prm.add_endRequest(resume);
        return;
    }
    __doPostBack(name, argument || '');
}

function DoPostBack(id, argument) {
    var el = document.getElementById(id);
    var href = el && el.getAttribute('href');
    var target = href ? /__doPostBack\('([^']*)'/.exec(href) : null;
    if (el) {
        monitorPostBack(el.name || (target ? target[1] : el.id), argument || '');
    }
}

function stopPP(e) {
    if (e && e.stopPropagation) {
        e.stopPropagation();
    }
}

// Read-only users keep the page but lose its commands.
function pageAccessChecked(readOnly) {
    if (readOnly) {
        $('.deviceHeader .button, .infoPart .button').hide();
    }
}

function setPorgressBar() {
    $('#taskProgress').removeClass('Hidden');
}

function loading() {
    $('#taskProgress').removeClass('Hidden');
}

function subWindowAllHide() {
    $('#taskProgress').addClass('Hidden');
    $('.subWindow').addClass('Hidden');
}

// A quick task was sent: once it has run, its callback runs, or the button or LinkButton given (else the
// page's btnGetData) posts back with "kind,taskId" so that the page shows the outcome. The sensor profile dialog's Test
// step calls it with its tasks and grid only: systems.js's shows their results.
function getTaskResult(taskId, kind, btnId, callback) {
    if (arguments.length === 2) {
        return sensorTaskResult(taskId, kind);
    }
    setTimeout(function () {
        if (typeof callback === 'function') {
            callback();
            return;
        }
        var btn = btnId ? document.getElementById(btnId) : $('[id$=btnGetData]')[0];
        if (btn && (btn.tagName === 'INPUT' || btn.tagName === 'A')) {
            DoPostBack(btn.id, kind + ',' + taskId);
        } else {
            subWindowAllHide();
        }
    }, 1000);
}

function showRebootPrompt(rebootId) {
    $('#rebootPrompt').removeClass('Hidden').dialog({
        modal: true,
        buttons: [
            { text: 'OK', click: function () { $(this).dialog('close'); DoPostBack(rebootId); } },
            { text: 'Cancel', click: function () { $(this).dialog('close'); } }
        ]
    });
}

// An overview section (divDevInfo, divSNMP, divSystem, divCommentsInfo) is edited while its hidden field says True (its
// edit icon sets it): its boxes take input and its Save and Cancel show; otherwise (Cancel, a save) its values show
// read-only, with the icon.
function editDeviceComments(hiddenId, sectionId) {
    var editing = $('#' + hiddenId).val() === 'True';
    var section = $('#' + sectionId);
    section.find('input[type=text], input[type=password], textarea').prop('readOnly', !editing);
    section.find('select').prop('disabled', !editing);
    section.find('a.button').toggleClass('Hidden', !editing);
    section.children('img.editImg').toggleClass('Hidden', editing);
}
// A section's fields (ids: a JSON array) get the device's stored values of that section, in that order (a value not
// stored leaves its field as it is; DeviceViewHandler.ashx?method=getCommentsValue): on load, on cancel and after a save.
function setCommentsValueOnload(ids, did, devL1Class, type) {
    deviceViewAjax({
        url: siteRoot + 'Web/Monitor/DeviceViewHandler.ashx',
        data: { method: 'getCommentsValue', did: did, devL1Class: devL1Class, type: type },
        cache: false,
        dataType: 'json',
        success: function (values) {
            $.each(JSON.parse(ids), function (i, id) {
                if (i < values.length && values[i] !== null) {
                    $('#' + id).val(values[i]);
                }
            });
        }
    });
}
function setCommentsValue(ids, did, devL1Class, type) {
    setCommentsValueOnload(ids, did, devL1Class, type);
}
function initLabels() { }
function fixGridHeader() { }

function showMacList(el, isIp) {
    var list = $(isIp ? '#divIPList' : '#divMacList');
    list.removeClass('Hidden');
    $(el).one('mouseleave', function () { list.addClass('Hidden'); });
}

// The traffic list is fetched after the overview has shown.
function getTrafficData() {
    var link = $('a.getTrafficData')[0];
    if (link) {
        DoPostBack(link.id);
    }
}

// The transfer log of one event (DevEvt).
function showEvent(eventId) {
    $('[id$=HidEvtId]').val(eventId);
    DoPostBack($('[id$=LbtnShowTranslog]').attr('id'));
}

function showEventDetail(title) {
    $('#divEventLog').removeClass('Hidden').dialog({ modal: true, title: title, width: 600 });
}

// A chart of the BaseChartControl: Flot series as the code serialises them, as a pie for the pie chart types.
function draw(data, options) {
    try {
        var o = typeof options === 'string' ? JSON.parse(options) : options;
        // Members a series leaves null (points, color...) take Flot's defaults; Flot refuses them as null.
        var series = $.map(typeof data === 'string' ? JSON.parse(data) : data, function (s) {
            var plain = {};
            $.each(s, function (key, value) { if (value !== null) { plain[key] = value; } });
            return plain;
        });
        $('#' + o.DivId).css({ width: o.Width || '100%', height: o.Height || 200 });
        // Samples over time (the sensor tab) give a time format for their x axis.
        $.plot('#' + o.DivId, series, /^Pie/.test(o.ChartType) ? { series: { pie: { show: true } } }
            : o.Timeformat ? { xaxis: { mode: 'time', timeBase: 'milliseconds', timeformat: o.Timeformat } } : {});
    } catch (e) {
    }
}

// Real-time charts have no data source on this site: their no-data label shows.
function drawRealTimeChart(did, sensor, options, noDataId) {
    $('#' + noDataId).show();
}

function setPanelInfo(infoId, did, name) {
    $('#' + infoId).removeClass('Hidden').find('.portName').text(name);
}

// The page's loads from DeviceViewHandler.ashx, one after another: the handler takes the session, so the server
// runs them one at a time anyway, and under Mono one that waits for another's session lock waits in half-second steps.
var deviceViewBusy = null;
function deviceViewAjax(options) {
    var run = function () { return $.ajax(options); };
    deviceViewBusy = deviceViewBusy ? deviceViewBusy.then(run, run) : run();
    return deviceViewBusy;
}

// The device's critical events (DeviceViewHandler.ashx?method=showEvent) into a list marked with data-did.
function showCriticalEvents(list) {
    var did = $(list).attr('data-did');
    deviceViewAjax({
        url: $(list).attr('data-handler'),
        data: { method: 'showEvent', did: did },
        cache: false,
        dataType: 'json',
        success: function (events) {
            $(list).empty();
            $.each(events || [], function (i, evt) {
                $('<li/>').text(evt.time + ' ' + evt.msg).appendTo(list);
            });
            $(list).attr('data-loaded', 'true');
        }
    });
}

function monitorPageLoad() {
    $('ul.criticalEvents').not('[data-loaded]').each(function () { showCriticalEvents(this); });
}

// Loaded in the page's head, before jQuery: starts once the document is there.
document.addEventListener('DOMContentLoaded', function () {
    if (window.Sys && Sys.Application) {
        Sys.Application.add_load(monitorPageLoad);
    }
    // Sys.Application raises its first load on a timer, which may have run before the document was complete.
    if (!window.Sys || !Sys.Application || Sys.Application.get_isInitialized()) {
        monitorPageLoad();
    }
});

// The logs tab's time window: the start moves back by the chosen minutes from now.
function controlTimeByTimeWindow(ddlId, startId, endId) {
    var minutes = parseInt($('#' + ddlId).val(), 10) || 1440;
    var pad = function (n) { return (n < 10 ? '0' : '') + n; };
    var format = function (d) {
        return d.getFullYear() + '-' + pad(d.getMonth() + 1) + '-' + pad(d.getDate()) + ' ' + pad(d.getHours()) + ':' + pad(d.getMinutes());
    };
    var end = new Date();
    $('#' + endId).val(format(end));
    $('#' + startId).val(format(new Date(end.getTime() - minutes * 60000)));
}

function controlOKButtonIsShow() { }

function showMoreMsg(html, cell) {
    $(cell).attr('title', $('<div/>').html(html).text());
}

/* DevicePageWirelessTab: ManagedAPSummaryControl (with ContentSearchSelect; Scripts/WebPage/managedApOperation.js
   and mutilSelContent.js hold their own functions), ClientInfoControl, SSIDInfoControl, ManagedAPRadioInfoControl,
   ClusterInfoControl, DevicePageDiscoverSettingTab (AP discovery by IP and VLAN), DevicePageManagedAPTab */

window.DUI = window.DUI || { lang: { Global: {} } };
// The managed-AP detail's title (ManagedAPSummaryControl names it DUI.lang.Global.DetailInfo), read from the page.
Object.defineProperty(DUI.lang.Global, 'DetailInfo', { get: function () { return $('.txtDetailInfo').first().text(); }, configurable: true });

// A read-only device: the wireless tab's edit buttons go.
function hideEditDeviceInfoButton() {
    $('.wirelessTab [id$=ibtnEdit], .wirelessTab .editImg').hide();
}

// The chosen rows' values (the check boxes' values) kept in a hidden field, comma-separated.
function keepCheckedValues(gridId, hiddenId) {
    var values = $('#' + gridId + ' td input[type=checkbox]:checked').map(function () { return this.value; }).get();
    $('#' + hiddenId).val(values.join(','));
}

// The managed-AP list's all box; a device selector's (allCheck(gridId, true): the sensor profile dialog's devices) is
// site.js's.
function allCheck(box, gridId, hiddenId, highlight, callback) {
    if (typeof box === 'string') {
        return selectorAllCheck(box);
    }
    $('#' + gridId + ' td input[type=checkbox]').prop('checked', box.checked);
    keepCheckedValues(gridId, hiddenId);
    if (typeof callback === 'function') {
        callback(gridId);
    }
}

function itemCheck1(box, hiddenId, gridId, highlight, callback, all) {
    var boxes = $('#' + gridId + ' td input[type=checkbox]');
    keepCheckedValues(gridId, hiddenId);
    if (all) {
        $(all).prop('checked', boxes.length > 0 && boxes.filter(':checked').length === boxes.length);
    }
    if (typeof callback === 'function') {
        callback(gridId);
    }
}

// A pop-up part of the page, shown as a dialog inside the form (its buttons post back).
function subWindowShow(id, title) {
    $('#' + id).removeClass('Hidden').dialog({ title: title || '', modal: false, width: 'auto', appendTo: $('form').first(),
        close: function () { $(this).addClass('Hidden'); } });
}

// The dialogs close (a dialog's own Cancel, as the sensor profile dialog's).
function subWindowHide() {
    $('.subWindow.ui-dialog-content').dialog('close');
}

// The page posts back whole: a dialog from which it posted back (a radio chosen in the AP's detail, a link or button of
// the sensor profile dialog) opens again.
window.addEventListener('pagehide', function () {
    var target = $('#__EVENTTARGET').val() || '';
    var open = $(document.getElementsByName(target)).add(document.getElementById(target.replace(/\$/g, '_'))).closest('.ui-dialog-content');
    sessionStorage.setItem('subWindow', open.length ? JSON.stringify({ path: location.pathname, id: open[0].id, title: open.dialog('option', 'title') }) : 'null');
});
document.addEventListener('DOMContentLoaded', function () {
    var open = JSON.parse(sessionStorage.getItem('subWindow') || 'null');
    sessionStorage.removeItem('subWindow');
    if (open && open.path === location.pathname) {
        subWindowShow(open.id, open.title);
    }
});

// The device page's dialogs pause the page's refresh timer while open; this page has none.
function stopTimer() { }
function startTimer() { }

// The message beside an input: shown when the input is refused.
function validateSubmit(input, msg, invalid) {
    $(msg).toggleClass('Hidden', !invalid);
}

// An on/off switch of the settings tab was turned: the messages of earlier inputs go.
function HideAllValidate() {
    $('.validateMsg').addClass('Hidden');
}

// The settings tab's Telnet and Web ports: the edit icon swaps the port for its box (the port kept in hfPrevValue);
// leaving the box, once Submit passed it, swaps back and posts a changed port through the section's button.
function controlPort(lblId, txtId, editing, img, btnId) {
    var lbl = $('#' + lblId), txt = $('#' + txtId);
    if (editing) {
        $('[id$=hfPrevValue]').val(lbl.text());
        lbl.add(img).hide();
        txt.val(lbl.text()).prop('required', true).removeClass('Hidden').focus();
        return;
    }
    txt.prop('required', false).addClass('Hidden');
    lbl.add('#' + img).show();
    if ($.trim(txt.val()) !== $('[id$=hfPrevValue]').val()) {
        lbl.text($.trim(txt.val()));
        DoPostBack(btnId);
    }
}

function manualValidate(inputSel, msgSel) {
    var empty = $.trim($(inputSel).val()) === '';
    $(msgSel).addClass('Hidden');
    return !empty;
}

// The discovery settings: the second IP of a range shows when a range is chosen.
function ipChange(ddlSel, cls) {
    var show = function () { $('.' + cls).toggle($(ddlSel).val() !== 'IP'); };
    $(ddlSel).off('change.ipChange').on('change.ipChange', show);
    show();
}

// A part of the discovery settings is edited while its hidden field says True.
function editIP(partId, hfId) {
    $('#' + partId).toggleClass('editing', $('#' + hfId).val() === 'True');
}

// A refused IP stays in the IP control's fields: they keep their posted values.
function SetIPControl() { }
