// Client scripts of the Maintenance pages, on jQuery; the code-behind registers calls to these functions as startup
// scripts, OnClientClick and onclick attributes.

// ---- TaskManagement.aspx, Resource.aspx and their controls (TaskView, TaskLog, TaskInfo, TaskConfigInfoControl,
// ---- ScriptTask, ProfileTask, DevCommonPropertyTask, DevSelector2, CommonSelector, TimeSchedule, TaskConfirm) ----

// Posts back the control of that client id (AutoID: the unique id is the client id with '$' for '_').
function DoPostBack(clientId, arg) {
    __doPostBack(clientId.replace(/_/g, '$'), arg || '');
}

function postBackOf(selector, arg) {
    var el = $(selector);
    if (el.length) {
        DoPostBack(el.attr('id'), arg);
    }
}

function stopPP(e) {
    if (e && e.stopPropagation) {
        e.stopPropagation();
    }
}

// A message of the page: its text in the master's notice box.
function ShowMsg(msg, title, type) {
    showPageErrorMsg(msg);
}

// A dialog of the page (div.dialog) with its title; only one is open at a time.
function subWindowShow(id, title, onOpen, onClose) {
    $('.dialog').addClass('Hidden');
    var box = $('#' + id);
    box.find('> .dialogTitle').remove();
    box.prepend($('<div class="dialogTitle"></div>').text(title || ''));
    box.removeClass('Hidden');
    if (typeof onOpen === 'function') {
        onOpen();
    }
}

function subWindowHide() {
    $('.dialog').addClass('Hidden');
}

function stopTimer() { }
function startTimer() { }

function toggleAdvSearchDiv(id) {
    $('#' + id).toggleClass('Hidden');
}

function ShowAdvSearch() { }
function resetSearchFieldsValue() { }
function fixGridHeader(id) { }
function taskROAction() {
    $('.taskStateAction').addClass('Hidden');
}

// A grid with no rows shows nothing in place of its empty row.
function setNodataColspan(gridId) { }

function ShowDescription(title, name, desc, el) {
    el.title = name + ': ' + desc;
}

// The period tasks' ticks: the chosen and unchosen ids in the two hidden fields.
function taskItemCheck(cb, id, chooseId, unChooseId) {
    var choose = $('#' + chooseId), unChoose = $('#' + unChooseId);
    var list = function (f) { return f.val() ? f.val().split(',') : []; };
    var c = list(choose).filter(function (x) { return x !== id; });
    var u = list(unChoose).filter(function (x) { return x !== id; });
    (cb.checked ? c : u).push(id);
    choose.val(c.join(','));
    unChoose.val(u.join(','));
}

function taskAllCheck(gridId, highlight, chooseId, unChooseId) {
    var all = $('#' + gridId + ' th input[type=checkbox]')[0];
    $('#' + gridId + ' td input[type=checkbox]').each(function () {
        this.checked = all.checked;
        $(this).trigger('click').prop('checked', all.checked);
    });
}

function showTaskCheckbox(img, chooseId, unChooseId) {
    $(img).addClass('Hidden').siblings('input[type=checkbox]').removeClass('Hidden').parent().removeClass('Hidden');
}

// Pauses an active task or activates a paused one (TaskHandler.ashx setState answers the new state).
function setTaskState(link, tid) {
    var a = $(link);
    $.ajax({ url: siteRoot + 'Web/Select/TaskHandler.ashx', data: { method: 'setState', tid: tid, state: a.attr('data-state') }, cache: false, dataType: 'text' })
        .done(function (state) {
            if (!state) {
                return;
            }
            a.attr('data-state', state);
            a.text(state === 'Active' ? a.attr('data-pause') : a.attr('data-active'));
            a.closest('tr').find('td.taskState').text(state === 'Active' ? a.attr('data-active') : a.attr('data-pause'));
        });
}

// The devices of a task in the page's device grid (TaskManagement's btnShowApplyDevicesList).
function showApplyDevices(tid) {
    $('[id$=hfSelectTaskId]').val(tid);
    postBackOf('[id$=btnShowApplyDevicesList]');
}

function showAppliyDeviceDiv() {
    $('#taskDev').removeClass('Hidden');
}

// The devices of a task from TaskHandler.ashx showDevs, in a list under the task list.
function showDevs(tid) {
    $.ajax({ url: siteRoot + 'Web/Select/TaskHandler.ashx', data: { method: 'showDevs', tid: tid }, cache: false, dataType: 'text' })
        .done(function (text) {
            var box = $('#taskDevList');
            if (!box.length) {
                box = $('<div id="taskDevList" class="dialog"></div>').appendTo('form');
            }
            box.empty().removeClass('Hidden');
            $.each(JSON.parse(text || '[]'), function (i, d) {
                box.append($('<div class="taskDevItem"></div>').text(d.devName + ' ' + d.devIP));
            });
            box.append($('<a href="#" class="button">x</a>').on('click', function () { box.addClass('Hidden'); return false; }));
        });
}

// A task's results ('TaskResult') or configuration ('divTaskConfiguration'), from TaskLog's hidden buttons.
function showTaskInfo(divId, tid, name) {
    if (divId === 'TaskResult') {
        postBackOf('[id$=LbtnShowResult]', tid + 'ω' + (name || ''));
    } else {
        postBackOf('[id$=lbtnShowTaskConfiguration]', tid);
    }
}

// TaskInfo: the run times of a task; the first is shown, a click shows the results of that run.
function showFirst() { }

function setFirstTimeStatus() {
    $('.timeList .timeItem').first().addClass('selectedTime');
}

// Seconds since 0001-01-01 of a "yyyy-MM-dd HH:mm:ss" text (TaskResult.ExtTime).
function extTimeOf(text) {
    var m = /(\d+)-(\d+)-(\d+) (\d+):(\d+):(\d+)/.exec(text);
    return m ? Date.UTC(+m[1], m[2] - 1, +m[3], +m[4], +m[5], +m[6]) / 1000 + 62135596800 : 0;
}

function changeTimes(el, tid) {
    DoPostBack($(el).closest('.taskResults, .taskInfo').find('[id$=LinkButton1]').attr('id'), extTimeOf($(el).text()) + 'ω' + tid);
}

// More run times from Notification.ashx GetDateTimeListByRecordCount.
function loadDateTimeList(el, isTask, id, hfId) {
    var hf = $('#' + hfId);
    $.ajax({ url: siteRoot + 'Web/Systems/Notification.ashx', data: { method: 'GetDateTimeListByRecordCount', id: id, count: hf.val(), isTask: isTask }, cache: false, dataType: 'text' })
        .done(function (text) {
            var items = JSON.parse(text || '[]');
            var list = $(el).siblings('.timeList');
            $.each(items, function (i, item) {
                var link = $('<a href="#" class="timeItem"></a>').text(item.extTimeTxt);
                link.on('click', function () { changeTimes(this, item.taskId); return false; });
                list.append(link);
            });
            hf.val(+hf.val() + items.length);
            $(el).toggleClass('Hidden', !(items.length && items[items.length - 1].hasNext === 'True'));
        });
}

function downScriptTxt(hfNameId, name, hfFileId, content, btnId) {
    $('#' + hfNameId).val(name);
    $('#' + hfFileId).val(content);
    DoPostBack(btnId);
}

function changePwdDisplayMode(pwdId, textId, img) {
    var pwd = $('#' + pwdId), txt = $('#' + textId);
    txt.val(pwd.val()).toggle();
    pwd.toggle();
}

// Required inputs (data-required) of a part of the page: an empty one gets the page's message.
function checkRequired(containerId) {
    var empty = $('#' + containerId + ' [data-required]').filter(function () { return !$.trim($(this).val()); });
    if (empty.length) {
        ShowMsg($('#msgRequired').text() || 'Required');
        empty.first().focus();
        return false;
    }
    return true;
}

function resetScriptValidate() { }

// Resource.aspx: a template or script of the left list (posted back through LbtnShowTempList).
function chooseTemp(id, type) {
    $('[id$=HidCurrTempId]').val(id);
    $('[id$=HidCurrTempType]').val(type);
    postBackOf('[id$=LbtnShowTempList]');
    return false;
}

function selectTemp(id) {
    $('.tempItem').removeClass('selectedTemp').filter(function () { return $(this).attr('data-id') === id; }).addClass('selectedTemp');
}

function showNewScript() {
    $('#newScript input[type=text], #newScript textarea').val('');
    subWindowShow('newScript', $('[id$=LbtnShowNewScript]').text());
}

// The chosen script's commands become editable (LinkButton14 saves them).
function editScript(on) {
    $('.scriptRight .scriptText').prop('disabled', !on).removeAttr('disabled', on ? '' : null);
    if (!on) {
        $('.scriptRight .scriptText').attr('disabled', 'disabled');
    }
    $('.scriptRight .scriptSave, .scriptRight .scriptCancel').toggleClass('Hidden', !on);
    $('.scriptRight .scriptEdit').toggleClass('Hidden', on);
}

// Opens a task wizard: "script|id", "profile|label" or a quick task's type (LbtnShowTaskWizard).
function showTaskWizard(arg) {
    postBackOf('[id$=LbtnShowTaskWizard]', arg);
}

var wizardChanged = false;

// Shows step n (1-4) of a wizard whose steps have these ids, in its open dialog.
function changeWizard(s1, s2, s3, s4, n) {
    var ids = [s1, s2, s3, s4];
    var wizard = $('#' + s1).closest('.wizard');
    $.each(ids, function (i, id) {
        wizard.find('#' + id).toggleClass('Hidden', i !== n - 1);
    });
    wizard.closest('.dialog').removeClass('Hidden');
    wizardChanged = true;
}

// A postback from inside an open dialog comes back to it.
$(document).on('submit', 'form', function () {
    var open = $('.dialog').not('.Hidden').first();
    sessionStorage.setItem('openDialog', open.length ? open.attr('id') + '|' + open.find('.wizardStep').not('.Hidden').attr('id') : '');
});
$(function () {
    var open = (sessionStorage.getItem('openDialog') || '').split('|');
    sessionStorage.setItem('openDialog', '');
    if (open[0] && $('#' + open[0]).length && !$('.dialog').not('.Hidden').length) {
        $('#' + open[0]).removeClass('Hidden');
        if (open[1] && !wizardChanged) {
            var wizard = $('#' + open[0] + ' .wizard');
            wizard.find('.wizardStep').addClass('Hidden');
            wizard.find('#' + open[1]).removeClass('Hidden');
        }
    }
});

function getArgs() { }

// The access settings of the script task, one entry per chosen device: name ω value, entries joined by ωω.
function setScriptArgs() {
    var ids = ($('#selDevs [id$=HiddenField1]').val() || '').split(',').filter(function (x) { return x; });
    var one = 'CLI_PROTOCOLω' + $('#scriptProtocol').val() + 'ωωCLI_USERNAMEω' + $('#scriptUser').val() + 'ωωCLI_PASSWORDω' + $('#scriptPwd').val();
    $('[id$=HidArgsVal]').val(ids.map(function () { return one; }).join('ⱷ'));
    return true;
}

function scriptDevsNext() {
    changeWizard('selDevs', 'setAttrInfo', 'scriptTaskInfo', 'taskConfirm', 2);
    return false;
}

function profileDevsNext() {
    changeWizard('setProfileInfo', 'selDevs', 'profileTaskInfo', 'taskConfirm', 3);
    return false;
}

// TimeSchedule: once (immediately by default) or repeating.
function resetTimeSchedule(id) {
    var box = $('#' + id);
    box.find('.rbOnce input, .rbImme input').prop('checked', true);
    box.find('.onceSetting').removeClass('Hidden');
    box.find('.repeatSetting').addClass('Hidden');
}

function showSchedule(radio) {
    var box = $(radio).closest('.timeSchedule');
    var repeat = box.find('.rbRepeat input').prop('checked');
    box.find('.onceSetting').toggleClass('Hidden', repeat);
    box.find('.repeatSetting').toggleClass('Hidden', !repeat);
}

function showRepeat(select) {
    var box = $(select).closest('.multiTime');
    $.each(['Daily', 'Weekly', 'Monthly', 'Specific'], function (i, kind) {
        box.find('.repeat' + kind).toggleClass('Hidden', select.value !== kind);
    });
}

$(function () {
    $('.timeSchedule').each(function () {
        showSchedule($(this).find('.rbRepeat input')[0]);
        showRepeat($(this).find('.repeatSel')[0]);
    });
});

function hideOtherMonth() { }
function addDoneBtn() { }

function checkboxClick(cb) {
    var box = $(cb).closest('.repeatSpecific').find('input[type=text]').first();
    var dates = box.val().split(';').filter(function (d) { return /\d/.test(d); });
    dates = dates.filter(function (d) { return d !== cb.id; });
    if (cb.checked) {
        dates.push(cb.id);
    }
    box.val(dates.join(';'));
}

// CommonSelector (DevSelector2): the ticked rows' ids in its HiddenField1, comma separated.
var dvc = {
    itemCheck: function (el, hfId, gridId) {
        var input = $(el).is('input') ? el : $(el).find('input')[0];
        var hf = $('#' + hfId);
        var ids = (hf.val() || '').split(',').filter(function (x) { return x && x !== input.value; });
        if (input.checked) {
            ids.push(input.value);
        }
        hf.val(ids.join(','));
    },
    allCheck: function (gridId, hfId) {
        var all = $('#' + gridId + ' th input[type=checkbox]').prop('checked');
        $('#' + gridId + ' td input[type=checkbox]').each(function () {
            this.checked = all;
            dvc.itemCheck(this, hfId, gridId);
        });
    }
};

function itemCheck(el, id, hfId) {
    var input = $(el).is('input') ? el : $(el).find('input')[0];
    var hf = $('#' + hfId);
    var ids = (hf.val() || '').split(',').filter(function (x) { return x && x !== id; });
    if (input.checked) {
        ids.push(id);
    }
    hf.val(ids.join(','));
}

function allCheck(gridId) {
    var all = $('#' + gridId + ' th input[type=checkbox]').prop('checked');
    $('#' + gridId + ' td input[type=checkbox]').prop('checked', all).trigger('click').prop('checked', all);
}

function setAllCheckedStatus(gridId) {
    var items = $('#' + gridId + ' td input[type=checkbox]');
    $('#' + gridId + ' th input[type=checkbox]').prop('checked', items.length > 0 && items.filter(':checked').length === items.length);
}

function leftBarControl() { }
function disableAction() { }
function listItmeDrag() { }
function tempDrapStart() { }
function tempDrapUpdate() { }
function hideCommonTaskLink() {
    $('.commonTaskLink').addClass('Hidden');
}
function scriptCommandLineAdjust() { }
function setOtherHeight() { }
function updateResProfileCount(label, count) { }

// ProfileTask: a stored profile to edit or delete (posted back through its hidden buttons).
function storeProfileAction(hfId, pid, btnId) {
    $('#' + hfId).val(pid);
    DoPostBack(btnId);
}

function sureDel(el, hfId, pid, btnId) {
    $('#' + hfId).val(pid);
    DoPostBack(btnId);
    return false;
}

function BackToProfile(oid, divId) {
    changeWizard('setProfileInfo', 'selDevs', 'profileTaskInfo', 'taskConfirm', 1);
    return false;
}

// The name and description of a profile to store are asked only when "save" is ticked.
function showSaveContent(cb) {
    $('.profileContent').toggleClass('Hidden', !$(cb).prop('checked'));
}

// A profile module's editor (TemplateHandler): the functions it queues run once the page is ready.
function initPage(divId, oid, xml, portCount, subPages, functions) {
    $.each(JSON.parse(functions || '[]'), function (i, f) {
        new Function(f)();
    });
}

// The values of a profile's XML in the editor's fields of the same name.
function showData(divId, xml, isResult, isEdit) {
    var doc;
    try {
        doc = $.parseXML(xml);
    } catch (e) {
        return;
    }
    $('#' + divId).find('input[name], select[name], textarea[name]').each(function () {
        var node = $(doc).find(this.name).first();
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

function getNewScript(name) { }
