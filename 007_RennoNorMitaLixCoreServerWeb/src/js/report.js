// Page scripts of the Report area, on jQuery (site.js loaded first).

// ---- Web/Report/ReportGeneratorList.aspx (with its controls ReportGeneratorList, ReportResultList, ReportGenerator
// and the selectors DevSelector/CommonSelector/CustomDropDownListCheckBox it hosts) ----

// The popup open and the wizard step shown. The site posts back whole pages (the master's ScriptManager renders no
// partial updates), so they go with the form in the field reportLayerState and are shown again once the page is
// back, after the startup scripts of the postback have had their say.
var reportLayer = JSON.parse($('#reportLayerState').val() || '{"id":null,"title":"","step":0}');

$(function () {
    $('form').on('submit', function () {
        $('#reportLayerState').val(JSON.stringify(reportLayer));
    });
    var postBack = window.__doPostBack;
    window.__doPostBack = function (target, argument) {
        $('#reportLayerState').val(JSON.stringify(reportLayer));
        postBack(target, argument);
    };
    if (reportLayer.id) {
        $('#' + reportLayer.id).removeClass('Hidden').find('.popupTitle').first().text(reportLayer.title);
    }
    if (reportLayer.steps) {
        changeWizard(reportLayer.steps[0], reportLayer.steps[1], reportLayer.steps[2], reportLayer.steps[3], reportLayer.step);
    }
});

window.stopPP = window.stopPP || function (e) {
    if (e && e.stopPropagation) {
        e.stopPropagation();
    }
};

function startTimer() { }

function stopTimer() { }

window.subWindowShow = window.subWindowShow || function (id, title, onOpen) {
    subWindowHide();
    reportLayer.id = id;
    reportLayer.title = title || '';
    $('#' + id).removeClass('Hidden').find('.popupTitle').first().text(reportLayer.title);
    if (typeof onOpen === 'function') {
        onOpen();
    }
};

window.subWindowHide = window.subWindowHide || function () {
    $('.popup').addClass('Hidden');
    reportLayer.id = null;
};

// Shows step n (1-4) of the wizard whose step divs are named.
window.changeWizard = window.changeWizard || function (s1, s2, s3, s4, n) {
    var steps = [s1, s2, s3, s4];
    reportLayer.step = n;
    reportLayer.steps = steps;
    $.each(steps, function (i, id) {
        $('#' + id).toggleClass('Hidden', i !== n - 1);
    });
};

// A notice or warning in the master's notice box; 'specificSure'/'specificNotice2' ask first and then run the action.
window.ShowMsg = window.ShowMsg || function (msg, el, type, action) {
    if (type === 'specificSure' || type === 'specificNotice2') {
        if (window.confirm(msg)) {
            eval(action);
        }
        return false;
    }
    showPageErrorMsg(msg);
    return false;
};

// Posts back as the link button of that client id does (its own __doPostBack target), with the argument given.
window.DoPostBack = window.DoPostBack || function (id, arg) {
    var href = $('#' + id).attr('href') || '';
    var target = /__doPostBack\('([^']*)'/.exec(href);
    $('#reportLayerState').val(JSON.stringify(reportLayer));
    __doPostBack(target ? target[1] : id, arg || '');
};

function showReportWizard() {
    $('#reportWizardBtn a')[0].click();
    return false;
}

window.resetTimeSchedule = window.resetTimeSchedule || function (id) {
    $('#' + id + ' .schedulePart').addClass('Hidden').filter('.once').removeClass('Hidden');
    changeWizard('rptName', 'quickTaskInfo', 'selDevs', 'taskConfirm', 1);
};

function showSchedulePart(radio, part) {
    var box = $(radio).closest('.timeSchedule');
    box.find('.schedulePart').addClass('Hidden');
    box.find('.schedulePart.' + part).removeClass('Hidden');
}

// The shared TimeSchedule/MultiTimeSetting/CustomDropDownListCheckBox (the inventory wizard's schedule, the port
// choice): once or repeat, the repeat kind's own fields; left to another area's script where one has them.
window.showTimeSchedule = window.showTimeSchedule || function (el, once) {
    var box = $(el).closest('.timeSchedule');
    box.find('.onceSetting').toggleClass('Hidden', !once);
    box.find('.repeatSetting').toggleClass('Hidden', once);
};

window.showRepeatKind = window.showRepeatKind || function (list) {
    var box = $(list).closest('.repeatSetting');
    box.find('.repeatKind').addClass('Hidden');
    box.find('.repeat_' + $(list).val()).removeClass('Hidden');
};

window.hideOtherMonth = window.hideOtherMonth || function () { };
window.addDoneBtn = window.addDoneBtn || function () { };

// Step 1: the name must not be taken by another report of this kind (ReportHandler's CheckReportName).
function reportNameNext(btn) {
    var box = $(btn).closest('.wizardStep');
    var name = box.find('.reportName');
    $.ajax({
        url: $('#reportHandlerUrl').val(), type: 'POST', dataType: 'json',
        data: { method: 'CheckReportName', fieldId: name.attr('id'), fieldValue: escape(name.val()), reportKind: box.find('.reportKind').val(), orgBoardName: '' }
    }).done(function (json) {
        if (json.jsonValidateReturn && json.jsonValidateReturn[2] === 'true') {
            changeWizard('rptName', 'quickTaskInfo', 'selDevs', 'taskConfirm', 2);
        } else {
            ShowMsg(box.find('.existMsg').text(), name, 'warn');
        }
    });
    return false;
}

function repeatSelChange(select) {
    var box = $(select).closest('table');
    var value = $(select).val();
    box.find('.repeatDaily').toggleClass('Hidden', value !== 'Daily');
    box.find('.repeatWeekly').toggleClass('Hidden', value !== 'Weekly');
    box.find('.repeatMonthly').toggleClass('Hidden', value !== 'Monthly');
}

// The start and end boxes follow the time range chosen; a customised period leaves them to the user.
function controlTimeByTimeWindow(ddlId, startId, endId) {
    var now = new Date(), start = null, end = now;
    var day = new Date(now.getFullYear(), now.getMonth(), now.getDate());
    switch ($('#' + ddlId).val()) {
        case 'Last 24 Hours': start = new Date(now - 864e5); break;
        case 'Today': start = day; break;
        case 'Yesterday': start = new Date(day - 864e5); end = day; break;
        case 'This Week': start = new Date(day - ((day.getDay() + 6) % 7) * 864e5); break;
        case 'Last Week': end = new Date(day - ((day.getDay() + 6) % 7) * 864e5); start = new Date(end - 7 * 864e5); break;
        case 'This Month': start = new Date(now.getFullYear(), now.getMonth(), 1); break;
        case 'Last 7 Days': start = new Date(now - 7 * 864e5); break;
        case 'Last 30 Days': start = new Date(now - 30 * 864e5); break;
        case 'Last Month': start = new Date(now.getFullYear(), now.getMonth() - 1, 1); end = new Date(now.getFullYear(), now.getMonth(), 1); break;
    }
    if (start) {
        $('#' + startId).val(reportDate(start));
        $('#' + endId).val(reportDate(end));
    }
}

function reportDate(d) {
    function two(n) { return (n < 10 ? '0' : '') + n; }
    return d.getFullYear() + '-' + two(d.getMonth() + 1) + '-' + two(d.getDate()) + ' ' + two(d.getHours()) + ':' + two(d.getMinutes());
}

// Step 3 of a report on devices: with no device chosen it stays, with the step's message.
function selQuickDevsNext() {
    if (!$('#selDevs .comSelector [id$=HiddenField1]').val()) {
        ShowMsg($('#selDevs .chooseDevMsg').text(), null, 'warn');
        return false;
    }
    return true;
}

function controlSubmitState(id, enabled) {
    $('#' + id).toggleClass('bgBtnDis', enabled === 'false');
}

function controlSumitMessage(show, msg) {
    if (show === 'true') {
        ShowMsg(msg, '', 'warn');
    }
}

window.listItmeDrag = window.listItmeDrag || function () { };

window.ShowDescription = window.ShowDescription || function (title, name, description, el) {
    $(el).attr('title', description);
};

// Pause or activate a report definition (ReportHandler's setState), then redraw the list.
function changeStatus(state, lbtnId) {
    var tid = $('#' + lbtnId).closest('tr').find('input[id$=h_id]').val();
    $.ajax({ url: $('#reportHandlerUrl').val(), type: 'POST', dataType: 'json', data: { method: 'setState', tid: tid, state: state } })
        .always(function () { DoPostBack($('#reloadDiv a').attr('id')); });
}

window.showDevs = window.showDevs || function (id) {
    $('[id$=hfSelectReportId]').val(id);
    DoPostBack($('#applyDevicesReload a').attr('id'));
};

function showReportAppliyDeviceDiv() {
    subWindowShow('applyDevicesDiv', $('[id$=hfSelectReportId]').closest('.reportMain').find('.reportTabs a').first().text());
}

function showReportInfo(divId, id) {
    DoPostBack($('#showConfigDiv a').attr('id'), id);
}

function downloadReport() {
    var url = $('#downloadHideUrlDiv input[type=hidden]').val();
    if ($('[id$=csv]').is(':checked')) {
        url += '&t=csv';
    }
    subWindowHide();
    window.location.href = url;
    return false;
}

// Device selection (site.js): the selector's hidden field holds the chosen rows, "id" each, or "id|port_port" where
// ports are chosen (wired traffic).
window.setNodataColspan = window.setNodataColspan || function () { };

window.setAllCheckedStatus = window.setAllCheckedStatus || function () { };

// Ports now chosen (selectorWrite): the wizard's next step opens as btnNext2_Click/btnBackToThree_Click open it then.
function selectorWritten(value) {
    if (value.split('|').length > 1 && value.split('|')[1].length > 0) {
        $('.finishBtn.bgBtnDis').removeClass('bgBtnDis').addClass('bgBtnB').each(function () {
            this.onclick = function () { changeWizard('rptName', 'quickTaskInfo', 'selDevs', 'taskConfirm', 4); return true; };
        });
    }
}

window.dvc = window.dvc || {
    itemCheck: function (cb, hiddenId) {
        var input = $(cb).find('input').addBack('input');
        var rowId = input.val() && input.val() !== 'on' ? input.val() : $(cb).closest('td').find('.rowId').text();
        selectorWrite($('#' + hiddenId), rowId, input.is(':checked') ? rowId : null);
    },
    allCheck: function (gridId) {
        allCheck(gridId);
    }
};
