// Client scripts of the master page and of the pages marked up so far (login, System Log, error and
// e-mail pages), on jQuery. The code-behind registers calls to these functions as startup scripts.

// The site's root, from this script's own address (~/js/site.js).
var siteRoot = document.currentScript.src.replace(/js\/site\.js.*$/, '');

// Client checks of the page's inputs; the master registers it on every page but the dashboards. They are the site's
// own (Submit), not the browser's: a required box of a hidden part would stop every submit button of the page.
function registerValidate() {
    var inputs = document.querySelectorAll('input[data-required]');
    for (var i = 0; i < inputs.length; i++) {
        inputs[i].required = true;
    }
    $('form').prop('noValidate', true);
}

// The client check before a postback: each shown input that the markup constrains (data-required, a pattern) holds a
// valid value; the first that does not shows its message and the postback stops.
function Submit() {
    var invalid = $('input[required], input[pattern]').filter(':visible:enabled').filter(function () { return !this.checkValidity(); });
    if (invalid.length) {
        invalid[0].reportValidity();
    }
    return invalid.length === 0;
}

// After the language list posted back: reload so every text comes in the new language.
function changeLangAction() {
    window.location.href = window.location.href;
}

function toggleLangList() {
    var list = document.querySelector('.langList');
    if (list) {
        list.classList.toggle('Hidden');
    }
}

function closeDialog(id) {
    var box = document.getElementById(id);
    if (box) {
        box.classList.add('Hidden');
    }
}

// The dialog that systems.js and maintenance.js keep (with its wizard step) for the page's postbacks is forgotten when the
// page is left otherwise (the menu, a link): it reopens only after a postback of its own page (a link's names its
// target, a button submits the form).
var postingBack = false;
document.addEventListener('submit', function (e) { postingBack = !e.defaultPrevented; });
window.addEventListener('pagehide', function () {
    if (!postingBack && !(document.getElementById('__EVENTTARGET') || {}).value) {
        sessionStorage.removeItem('subWindow');
        sessionStorage.removeItem('wizardStep');
    }
});

// The advanced search panel of a list page (div#advanceSearch) stays open across its postbacks.
function toggleAdvSearch() {
    var open = sessionStorage.getItem('advSearch') !== location.pathname;
    sessionStorage.setItem('advSearch', open ? location.pathname : '');
    showPostBackAdvSearch();
}

function showPostBackAdvSearch() {
    var panel = document.getElementById('advanceSearch');
    if (panel) {
        panel.classList.toggle('Hidden', sessionStorage.getItem('advSearch') !== location.pathname);
    }
}

// Closing the advanced search forgets that it was open.
function setSearchDefault(close) {
    if (close) {
        sessionStorage.setItem('advSearch', '');
    }
}

function setSearchVisibleStatus(advancedDivId, searchDivId, visible) {
    var panel = document.getElementById(advancedDivId);
    if (panel) {
        panel.classList.toggle('Hidden', !visible);
    }
}

// A message of the page's code (showPageErrorMsg('...') startup scripts): in the master's notice box, else in the
// page's own LabMsg.
function showPageErrorMsg(msg) {
    var box = $('#noticeBox');
    if (box.length) {
        box.find('[id$=Image1], [id$=Label4]').hide();
        box.find('[id$=Label9]').text(msg);
        box.removeClass('Hidden').one('click', function () { box.addClass('Hidden'); });
    } else {
        $('[id$=LabMsg]').text(msg);
    }
}

// The IP of an IPControl, or null when a part is not a number of 0 to 255.
function getIPControlValue(control) {
    var parts = $(control).find('input.ipPart').map(function () { return $.trim(this.value); }).get();
    var valid = parts.length === 4 && parts.every(function (part) { return /^\d{1,3}$/.test(part) && Number(part) <= 255; });
    return valid ? parts.map(Number).join('.') : null;
}

// The IPControls' own check before a postback: each one holding no valid IP shows its message; false stops the postback.
function checkIPControl(controls) {
    var valid = true;
    $(controls).each(function () {
        var ok = getIPControlValue(this) !== null;
        $(this).find('.txtInvalidIP').toggleClass('Hidden', ok);
        valid = valid && ok;
    });
    return valid;
}

// The schedule and task controls of the report and Maintenance wizards and of task management (MultiTimeSetting,
// TaskConfigInfoControl, TemplateHandler), on each page that shows them.

// MultiTimeSetting in a TimeSchedule: the calendar of specific days has its day boxes only as the server draws it for
// that kind, so choosing Specific posts back the control's LbtnPostBack (which opens the calendar on today); once the
// page is back, each schedule shows the kind chosen.
$(document).on('change', '.repeatSetting .repeatSel', function () {
    var box = $(this).closest('.repeatSetting');
    if ($(this).val() === 'Specific' && !box.find('.repeat_Specific input[type=checkbox]').length) {
        box.find('[id$=LbtnPostBack]')[0].click();
    }
});

$(function () {
    $('.repeatSetting').each(function () {
        showTimeSchedule(this, !$(this).closest('.timeSchedule').find('input[id$=RbtnRepeat]').prop('checked'));
        showRepeatKind($(this).find('.repeatSel'));
    });
});

// A day box of the calendar adds its day (its id, "yyyy.MM.dd") to the kind's days box, or takes it out.
function checkboxClick(cb) {
    var box = $(cb).closest('.repeat_Specific').find('input[type=text]').first();
    var dates = box.val().split(';').filter(function (d) { return /\d/.test(d); });
    dates = dates.filter(function (d) { return d !== cb.id; });
    if (cb.checked) {
        dates.push(cb.id);
    }
    box.val(dates.join(';'));
}

// TaskConfigInfoControl: a device's CLI password shown as text, or hidden again.
function changePwdDisplayMode(pwdId, textId, img) {
    var pwd = $('#' + pwdId), txt = $('#' + textId);
    txt.val(pwd.val()).toggle();
    pwd.toggle();
}

// A profile module's own script, which its ConfigJS template names, beside the module's form (template/html).
function getNewScript(name) {
    $.ajax({ url: siteRoot + 'template/js/' + name + '.js', dataType: 'script', async: false });
}

// A profile module's editor (TemplateHandler): the functions it queues run once the page is ready.
function initPage(divId, oid, xml, portCount, subPages, functions) {
    $.each(JSON.parse(functions || '[]'), function (i, f) {
        new Function(f)();
    });
}

// The values of a profile's XML in the editor's fields: a field "<group>_<item>_PageData" shows element <item>.
function showData(divId, xml, isResult, isEdit) {
    var doc;
    try {
        doc = $.parseXML(xml);
    } catch (e) {
        return;
    }
    $('#' + divId).find('input[name], select[name], textarea[name]').each(function () {
        var node = $(doc).find(this.name.split('_')[1]).first();
        if (node.length) {
            $(this).val(node.text());
        }
    });
}

function setReadOnlyToControl(divId) {
    $('#' + divId).find('input, select, textarea').prop('disabled', true);
}

function resetProfile(divId, oid, xml) {
    $('#' + divId).find('input[type=text], textarea').val('');
    return false;
}

// SingleDevSelect: the chosen device's id goes to its HFSelectedDevId, then the host's RadioClickEvt script runs.
function chooseSingleDev(radio) {
    var box = $(radio).closest('.singleDevSelect');
    box.find('input[type=hidden][id$=HFSelectedDevId]').val(radio.value);
    var evt = box.find('.radioEvt');
    if (evt.attr('onclick')) {
        evt[0].click();
    }
}

// DevSelector where ports are chosen (CommonSelector without its default script; the report and sensor wizards): the
// selector's hidden field holds the chosen rows, "id" each, or "id|port_port" with the ports ticked in the row's
// CustomDropDownListCheckBox; a page's selectorWritten follows each change.
function selectorValue(row, rowId) {
    var ports = $(row).find('.portList input:checked').map(function () { return this.value; }).get();
    return ports.length ? rowId + '|' + ports.join('_') : rowId;
}

function selectorWrite(hidden, rowId, value) {
    var list = hidden.val() ? hidden.val().split(',') : [];
    list = $.grep(list, function (v) { return v.split('|')[0].split(';')[0] !== rowId; });
    if (value) {
        list.push(value);
    }
    hidden.val(list.join(','));
    if (typeof selectorWritten === 'function') {
        selectorWritten(hidden.val());
    }
}

function itemCheck(cb, rowId, hiddenId) {
    var row = $(cb).closest('tr');
    row.attr('data-id', rowId).attr('data-hidden', hiddenId);
    selectorWrite($('#' + hiddenId), rowId, $(cb).find('input').addBack('input').is(':checked') ? selectorValue(row, rowId) : null);
}

// A selector's all box ticks or clears each row as its own box would. device.js, loaded before this file, keeps its own
// allCheck (the managed-AP list's), which hands a selector's call on to this one.
function selectorAllCheck(gridId) {
    var on = $('#' + gridId + ' th input[type=checkbox]').is(':checked');
    $('#' + gridId + ' td:first-child input[type=checkbox]').each(function () {
        if (this.checked !== on) {
            this.click();
        }
    });
}
window.allCheck = window.allCheck || selectorAllCheck;

$(document).on('change', '.portList input', function () {
    var row = $(this).closest('tr');
    var item = row.find('td:first-child input[type=checkbox]');
    var rowId = row.attr('data-id');
    if (item.is(':checked') && rowId) {
        selectorWrite($('#' + row.attr('data-hidden')), rowId, selectorValue(row, rowId));
    }
});

// CustomDropDownListCheckBox: the list opens under its button.
function ShowDropDownList(listId, buttonId) {
    $('#' + buttonId).off('click.ddl').on('click.ddl', function () { $('#' + listId).toggleClass('Hidden'); return false; });
}

// A ticked item changes its button's text as BindControl writes it (All first, and the All box ticked, when every
// item is ticked; cut to 11 characters, the whole in the tooltip).
function selectChange(tag, controlId) {
    var items = $('#' + controlId + ' .portList input');
    var names = items.filter(':checked').map(function () { return $(this).next('label').text(); }).get();
    var all = names.length > 0 && names.length === items.length;
    $('#' + controlId + ' [id$=all1]').prop('checked', all);
    if (all) {
        names.unshift('All');
    }
    var text = names.join(',') || 'Choose Port';
    $('#' + controlId + ' .dropDownBtn').text(text.length > 11 ? text.substring(0, 11) + '...' : text).attr('title', text.length > 11 ? text : '');
}

// Its All box ticks or clears every item, each recorded as its own tick is.
$(document).on('click', '.ddlCheckBox [id$=all1]', function () {
    var box = $(this).closest('.ddlCheckBox');
    box.find('.portList input').prop('checked', this.checked).trigger('change');
    selectChange(null, box.attr('id'));
});

// The master page's calls to Master/MasterHandler.ashx.
function masterHandler(method, data, done) {
    $.ajax({ url: siteRoot + 'Master/MasterHandler.ashx', data: $.extend({ method: method }, data), cache: false, dataType: 'text' })
        .done(function (text) { done(text); });
}

// The header's counters: [info, warning, critical, device events, unmanaged devices].
function setAlarm() {
    masterHandler('setAlarm', {}, function (text) {
        var counts = JSON.parse(text || '[]');
        if (counts.length === 5) {
            $.each(['LabEI', 'LabEW', 'LabEC', 'Label3', 'LabNewDevs'], function (i, id) {
                $('.alarmBar [id$=' + id + ']').text(counts[i]);
            });
        }
    });
}

// The header's workspace list: the workspaces the user may switch to.
function toggleWorkspaces() {
    var list = $('#workspaceList');
    if (!list.hasClass('Hidden')) {
        list.addClass('Hidden');
        return;
    }
    masterHandler('getUserWorkspaces', {}, function (text) {
        list.find('.groupItem').remove();
        $.each(JSON.parse(text || '[]'), function (i, group) {
            var item = group.id ? $('<a href="#" class="groupItem"></a>').on('click', function () { switchGroup(group.id); return false; })
                : $('<span class="groupItem"></span>');
            list.append(item.text(group.name));
        });
        list.removeClass('Hidden');
    });
}

// Makes another workspace the current one and opens the page the handler names.
function switchGroup(id) {
    masterHandler('switchUGroup', { ugid: id }, function (url) {
        if (url) {
            location.href = url;
        }
    });
}

// The licence notice; hasClose offers its close button.
function getCoreLKStatus() {
    masterHandler('getCoreLKStatus', {}, function (text) {
        var status = {};
        try {
            status = JSON.parse(text);
        } catch (e) {
        }
        $('#lkStatus .lkStatusText').text(status.result || '');
        $('#lkStatus .lkStatusClose').toggleClass('Hidden', status.hasClose !== 'true');
        $('#lkStatus').toggleClass('Hidden', !status.result);
    });
}

function closeLKStatus() {
    masterHandler('closeLKStatus', {}, function () {
        $('#lkStatus').addClass('Hidden');
    });
}

// On the master's pages: the counters and the licence notice now and then while the page is open, and the
// heartbeat that keeps the user online.
$(function () {
    if ($('#lkStatus').length) {
        setAlarm();
        getCoreLKStatus();
        masterHandler('markStatus', {}, function () { });
        setInterval(setAlarm, 10000);
        setInterval(getCoreLKStatus, 60000);
        setInterval(function () { masterHandler('markStatus', {}, function () { }); }, 60000);
    }
});
