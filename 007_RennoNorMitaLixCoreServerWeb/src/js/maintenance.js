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
