// Scripts of the Maintenance area, on jQuery. The code-behind registers calls to these functions as startup
// scripts, OnClientClick and row attributes. Every postback of these pages is a full one (the master's
// ScriptManager renders no partial updates), so an open dialog and its wizard step are kept in sessionStorage
// and opened again when the page comes back.

/* ConfigManagement, FileManagement, FirmwareManagement, ConfigComparison (UCConfigBackup, UCConfigRestore,
   UCFirmware, DevSelector2, CommonSelector, TimeSchedule, TaskConfirm, FileManager, SingleDevSelect) */

// Helpers the code calls on many pages; defined here only where no other script of the page has them.
window.stopPP = window.stopPP || function (e) {
    if (e && e.stopPropagation) {
        e.stopPropagation();
    }
};

// Posts back the control whose client id is given, with an argument (the handler reads __EVENTARGUMENT).
window.DoPostBack = window.DoPostBack || function (clientId, arg) {
    var el = document.getElementById(clientId);
    var href = el ? el.getAttribute('href') || '' : '';
    var match = href.match(/__doPostBack\('([^']*)'/);
    __doPostBack(match ? match[1] : (el && el.name) || clientId.replace(/_/g, '$'), arg || '');
};

// A message of the page: 'notice' and 'warn' show it; 'specificSure' asks and runs the script given on OK.
window.ShowMsg = window.ShowMsg || function (msg, el, kind, script) {
    var box = $('<div class="msgBox"></div>').attr('data-kind', kind || '').text(msg);
    var buttons = {};
    buttons[$('.txtOK').first().text() || 'OK'] = function () {
        box.dialog('close');
        if (kind === 'specificSure' && script) {
            eval(script);
        }
    };
    if (kind === 'specificSure') {
        buttons[$('.txtCancel').first().text() || 'Cancel'] = function () { box.dialog('close'); };
    }
    box.dialog({ modal: true, buttons: buttons, close: function () { box.remove(); } });
    return false;
};

// The dialogs: a div.subWindow of the page, shown in place (so its fields stay in the form).
window.subWindowShow = window.subWindowShow || function (id, title) {
    $('.subWindow').addClass('Hidden');
    var win = $('#' + id).removeClass('Hidden');
    win.children('.subWindowTitle').remove();
    win.prepend($('<div class="subWindowTitle"></div>').text(title || ''));
    sessionStorage.setItem('subWindow', JSON.stringify({ path: location.pathname, id: id, title: title || '' }));
};

window.subWindowHide = window.subWindowHide || function () {
    $('.subWindow').addClass('Hidden');
    sessionStorage.removeItem('subWindow');
    sessionStorage.removeItem('wizardStep');
};

// The dialog kept open, as the System and device pages keep theirs: { path, id, title }.
function savedSubWindow() {
    return JSON.parse(sessionStorage.getItem('subWindow') || 'null') || {};
}

function openSubWindow() {
    var saved = savedSubWindow();
    return saved.path === location.pathname ? $('#' + saved.id) : $();
}

// Shows step n (from 1) of the wizard whose step divs are named; the window that was open opens again.
function changeWizard() {
    var ids = Array.prototype.slice.call(arguments, 0, arguments.length - 1);
    var step = arguments[arguments.length - 1];
    var saved = savedSubWindow();
    if (saved.path === location.pathname && $('#' + saved.id).hasClass('Hidden')) {
        subWindowShow(saved.id, saved.title);
    }
    var win = openSubWindow();
    $.each(ids, function (i, id) {
        win.find('#' + id).toggleClass('Hidden', i !== step - 1);
    });
    sessionStorage.setItem('wizardStep', JSON.stringify(ids.concat([step])));
}

$(function () {
    var win = openSubWindow();
    if (win.length && win.hasClass('Hidden')) {
        var saved = savedSubWindow();
        var step = JSON.parse(sessionStorage.getItem('wizardStep') || 'null');
        subWindowShow(saved.id, saved.title);
        if (step) {
            changeWizard.apply(null, step);
        }
    }
});

function ShowAdvSearch() {
    showPostBackAdvSearch();
    setSingleIPStatus();
}

// The advanced search's IP list: one address, or a range (the second IPControl).
function setSingleIPStatus() {
    var list = $('#advanceSearch select[id$=DDlistIP]');
    $('#advanceSearch .ipRangeEnd').toggleClass('Hidden', list.val() === 'IP');
}

// Device selection (CommonSelector): the chosen ids, joined by ',', in the selector's hidden field.
function selectedIds(hiddenId) {
    var value = $('#' + hiddenId).val();
    return value ? value.split(',') : [];
}

function checkId(hiddenId, id, checked) {
    var ids = selectedIds(hiddenId).filter(function (x) { return x !== id; });
    if (checked) {
        ids.push(id);
    }
    $('#' + hiddenId).val(ids.join(','));
}

function checkBoxInput(el) {
    return el.tagName === 'INPUT' ? el : el.querySelector('input');
}

window.dvc = window.dvc || {};
dvc.itemCheck = dvc.itemCheck || function (el, hiddenId, gridId, highLight, clickAction) {
    var input = checkBoxInput(el);
    checkId(hiddenId, input.value, input.checked);
    if (typeof clickAction === 'function') {
        clickAction();
    }
};
dvc.allCheck = dvc.allCheck || function (gridId, hiddenId, highLight, clickAction) {
    var all = checkBoxInput(document.querySelector('#' + gridId + ' th input[type=checkbox]'));
    $('#' + gridId + ' td input[type=checkbox]').each(function () {
        this.checked = all.checked;
        checkId(hiddenId, this.value, all.checked);
    });
    if (typeof clickAction === 'function') {
        clickAction();
    }
};

window.setNodataColspan = window.setNodataColspan || function () { };
window.setAllCheckedStatus = window.setAllCheckedStatus || function (gridId) {
    var boxes = $('#' + gridId + ' td input[type=checkbox]');
    $('#' + gridId + ' th input[type=checkbox]').prop('checked', boxes.length > 0 && boxes.filter(':checked').length === boxes.length);
};

// TimeSchedule: once or repeat; the repeat kind's own fields.
function showTimeSchedule(el, once) {
    var box = $(el).closest('.timeSchedule');
    box.find('.onceSetting').toggleClass('Hidden', !once);
    box.find('.repeatSetting').toggleClass('Hidden', once);
}

function resetTimeSchedule() {
    $('.timeSchedule').each(function () {
        var once = $(this).find('input[id$=RbtnOnce]').prop('checked');
        showTimeSchedule(this, once !== false);
    });
}

function showRepeatKind(list) {
    var box = $(list).closest('.repeatSetting');
    box.find('.repeatKind').addClass('Hidden');
    box.find('.repeat_' + $(list).val()).removeClass('Hidden');
}

window.hideOtherMonth = window.hideOtherMonth || function () { };
window.addDoneBtn = window.addDoneBtn || function () { };

// ConfigManagement
function openRestoreWindow(title) {
    subWindowShow('createRestore', title);
    changeWizard('selDevs', 'restoreFiles', 'restoreTaskInfo', 'taskConfirm', 1);
}

// The answer of FileUploadHandler.ashx: {fileId:"…",fileName:"…",error:"…"}.
function readUploadAnswer(text) {
    var answer = {};
    String(text).replace(/(\w+):"((?:[^"\\]|\\.)*)"/g, function (all, key, value) {
        answer[key] = JSON.parse('"' + value + '"');
    });
    return answer;
}

// Sends the chosen file (or an edited text as a file) to FileUploadHandler.ashx; done gets its answer.
function uploadToHandler(file, fileName, data, done) {
    var form = new FormData();
    if (file) {
        form.append('file', file, fileName || file.name);
    }
    $.each(data || {}, function (key, value) { form.append(key, value); });
    $.ajax({ url: siteRoot + 'Web/Maintenance/FileUploadHandler.ashx', type: 'POST', data: form, processData: false, contentType: false, dataType: 'text' })
        .done(function (text) { done(readUploadAnswer(text)); })
        .fail(function () { done({ error: 'Error' }); });
}

// FileManagement
function init() {
}

function clearUploadData() {
    $('#uploadFile').val('');
    $('[id$=lblUploadError]').text('');
}

// Uploads the chosen file; the handler answers no file id when no file came, and the page says to choose one.
function uploadManagedFile() {
    var input = document.getElementById('uploadFile');
    var file = input.files.length ? input.files[0] : null;
    uploadToHandler(file, null, { fileType: $('[id$=ddFileTypeList]').val(), note: $('[id$=TxtFileNote]').val() }, function (answer) {
        if (answer.error) {
            $('[id$=lblUploadError]').text($('.txtUploadFailed').first().text());
        } else if (!answer.fileId) {
            $('[id$=lblUploadError]').text($('.txtChooseFile').first().text());
        } else {
            subWindowHide();
            DoPostBack($('[id$=lbtnReloadList]').attr('id'));
        }
    });
}

function downFile(fileId, fileName) {
    $('[id$=HFDownFileID]').val(fileId);
    $('[id$=HFDownFileName]').val(fileName);
    DoPostBack($('[id$=_btnExport]').attr('id'));
}

function delAndCheckFile(fileId) {
    var hidden = $('[id$=HidSelIDs]');
    if (hidden.length) {
        checkId(hidden.attr('id'), fileId, false);
    }
}

function checkBoxClickAction() {
}

function ckClickCheckFileCompare() {
}

// The devices that use a file.
function showDevs(ids) {
    $('[id$=hfSelectTaskId]').val(ids);
    DoPostBack($('[id$=btnShowApplyDevicesList]').attr('id'));
}

function showAppliyDeviceDiv(title) {
    subWindowShow('applyDeviceDiv', title);
}

// FirmwareManagement (UCFirmware): the firmware file goes up first; its id and name go with the task.
function openFirmwareUpgradeWindow(title) {
    subWindowShow('firmwareUpgrade', title);
    changeWizard('selDevs', 'firmwareTaskInfo', 'taskConfirm', 1);
}

function uploadFirmwareFile() {
    var input = document.getElementById('firmwareFile');
    var win = $('#firmwareUpgrade');
    uploadToHandler(input.files.length ? input.files[0] : null, null, { fileType: 'FW' }, function (answer) {
        if (answer.error) {
            win.find('[id$=lblUploadError]').text(win.find('.txtUploadFailed').text());
        } else if (!answer.fileId) {
            win.find('[id$=lblUploadError]').text(win.find('.txtChooseFile').text());
        } else {
            win.find('[id$=lblUploadError]').text('');
            win.find('[id$=HidFileId]').val(answer.fileId);
            win.find('[id$=HidFileName]').val(answer.fileName);
            win.find('.firmwareFileName').text(answer.fileName);
        }
    });
}

function clearFirmwareFile() {
    var win = $('#firmwareUpgrade');
    win.find('[id$=HidFileId], [id$=HidFileName]').val('');
    win.find('.firmwareFileName').text('');
    $('#firmwareFile').val('');
}

// The next step wants an uploaded file.
function firmwareNext() {
    var win = $('#firmwareUpgrade');
    if (!win.find('[id$=HidFileId]').val()) {
        win.find('[id$=lblUploadError]').text(win.find('.txtChooseFile').text());
        return;
    }
    changeWizard('selDevs', 'firmwareTaskInfo', 'taskConfirm', 2);
}

// ConfigComparison: two stored configuration files side by side, the lines that differ marked; either side can be
// edited, saved as a new file of the device, or restored to the device.
var compareTexts = { left: null, right: null };

function setChooseFileStatus(isLeft, fileId, fileName) {
    var side = isLeft ? 'L' : 'R';
    compareTexts[isLeft ? 'left' : 'right'] = '';
    $('[id$=Hidden' + side + 'FileId]').val(fileId);
    $('[id$=Hidden' + side + 'FileName]').val(fileName);
    $('[id$=' + side + 'ChooseFileName]').text(fileName);
    $.ajax({ url: siteRoot + 'Web/Maintenance/FileHandler.ashx', data: { method: 'GetFileContent', fileId: fileId }, cache: false, dataType: 'json' })
        .done(function (answer) {
            if (answer.error) {
                ShowMsg(answer.error, '', 'warn');
            }
            compareTexts[isLeft ? 'left' : 'right'] = answer.content || '';
            showCompareLines(isLeft ? '#leftContent' : '#rightContent', answer.content || '');
            keepCompareSide(isLeft);
            compareFiles();
        });
}

function showCompareLines(pane, text) {
    var box = $(pane).empty();
    $.each(text.replace(/\r\n/g, '\n').replace(/\n$/, '').split('\n'), function (i, line) {
        box.append($('<div class="compareLine"></div>').text(line));
    });
}

// A postback redraws the page: each side's text (edits included) is kept for its file and shown again.
function keepCompareSide(isLeft) {
    var side = isLeft ? 'L' : 'R';
    sessionStorage.setItem('compare' + side, JSON.stringify({ id: $('[id$=Hidden' + side + 'FileId]').val(),
        lines: paneLines(isLeft ? '#leftContent' : '#rightContent') }));
}

$(function () {
    if (!$('#leftContent').length) {
        return;
    }
    // The device the page was opened for (devId) is the chosen one, as a choice in the device list makes it.
    $('[id$=HiddenChooseDevId]').val(compareDevId());
    $.each([true, false], function (i, isLeft) {
        var side = isLeft ? 'L' : 'R';
        var pane = isLeft ? '#leftContent' : '#rightContent';
        var kept = JSON.parse(sessionStorage.getItem('compare' + side) || 'null');
        var id = $('[id$=Hidden' + side + 'FileId]').val();
        if (compareTexts[isLeft ? 'left' : 'right'] === null && id && kept && kept.id === id) {
            showCompareLines(pane, kept.lines.join('\n'));
            compareTexts[isLeft ? 'left' : 'right'] = '';
            $('[id$=' + side + 'ChooseFileName]').text($('[id$=Hidden' + side + 'FileName]').val());
        }
        $(pane).on('input', function () { keepCompareSide(isLeft); });
    });
    compareFiles();
});

function paneLines(pane) {
    return $(pane).children().map(function () { return $(this).text(); }).get();
}

// Marks the lines outside the longest common subsequence of the two sides.
function compareFiles() {
    var left = paneLines('#leftContent');
    var right = paneLines('#rightContent');
    var table = [];
    for (var i = left.length; i >= 0; i--) {
        table[i] = [];
        for (var j = right.length; j >= 0; j--) {
            table[i][j] = i === left.length || j === right.length ? 0
                : left[i] === right[j] ? table[i + 1][j + 1] + 1 : Math.max(table[i + 1][j], table[i][j + 1]);
        }
    }
    var leftSame = {}, rightSame = {};
    for (i = 0, j = 0; i < left.length && j < right.length;) {
        if (left[i] === right[j]) {
            leftSame[i++] = true;
            rightSame[j++] = true;
        } else if (table[i + 1][j] >= table[i][j + 1]) {
            i++;
        } else {
            j++;
        }
    }
    var bothLoaded = compareTexts.left !== null && compareTexts.right !== null;
    $('#leftContent .compareLine').each(function (k) { $(this).toggleClass('diffLine', bothLoaded && !leftSame[k]); });
    $('#rightContent .compareLine').each(function (k) { $(this).toggleClass('diffLine', bothLoaded && !rightSame[k]); });
}

function compareDevId() {
    return $('[id$=HiddenChooseDevId]').val() || $('[id$=HFSelectedDevId]').val();
}

// The chooser of a side's file lists the chosen device's files.
var chooseLeft = true;
function chooseCompareFile(isLeft) {
    chooseLeft = isLeft;
    sessionStorage.setItem('compareSide', isLeft ? 'L' : 'R');
    $('[id$=HiddenChooseDevId]').val(compareDevId());
    DoPostBack($('[id$=lbtnShowFiles]').attr('id'));
}

function showChooseFileDialog2() {
    subWindowShow('chooseFileDiv', $('[id$=Label1]').first().text());
}

function showChooseDevDialog2() {
    subWindowShow('chooseDevDiv', $('[id$=Label6]').first().text());
}

function addHighLight(row) {
    $(row).addClass('selectedRow').siblings().removeClass('selectedRow');
}

function overRow(row) {
    $(row).addClass('overRow');
}

function outRow(row) {
    $(row).removeClass('overRow');
}

function pickCompareFile() {
    var file = $('#chooseFileDiv tr.selectedRow .fileName');
    if (file.length) {
        setChooseFileStatus(sessionStorage.getItem('compareSide') !== 'R', file.attr('data-file-id'), file.text());
    }
    subWindowHide();
}

function downloadFile(fileId, fileName) {
    $('[id$=HFDownloadFileId]').val(fileId);
    $('[id$=HFDownloadFileName]').val(fileName);
    DoPostBack($('[id$=lbtnDownload]').attr('id'));
}

function checkChooseDevice() {
}

function showQuickTaskDialog(title) {
    subWindowShow('quickTaskDiv', title);
}

var saveLeft = true;
function showQuickSaveDialog(isLeft, title) {
    sessionStorage.setItem('compareSide', isLeft ? 'L' : 'R');
    subWindowShow('saveFileDiv', title);
}

// Saves the edited side as a new configuration file of the device (FileUploadHandler.ashx).
function saveComparedFile() {
    var isLeft = sessionStorage.getItem('compareSide') !== 'R';
    var text = paneLines(isLeft ? '#leftContent' : '#rightContent').join('\n') + '\n';
    var name = $('[id$=TbNewFilename]').val();
    uploadToHandler(name ? new Blob([text], { type: 'text/plain' }) : null, name, { devId: compareDevId(), note: $('[id$=TbNewFileDesc]').val() }, function (answer) {
        if (answer.fileId) {
            $('[id$=HiddenNewFileId]').val(answer.fileId);
            subWindowHide();
            ShowMsg($('.txtSaved').first().text(), '', 'notice');
        } else {
            ShowMsg($('.txtChooseFile').first().text(), '', 'warn');
        }
    });
}


/* TaskManagement, Resource (TaskView, TaskLog, TaskInfo, TaskConfigInfoControl, ScriptTask, ProfileTask,
   DevCommonPropertyTask, ModuleProfileTemplateControl) */

function postBackOf(selector, arg) {
    var el = $(selector);
    if (el.length) {
        DoPostBack(el.attr('id'), arg);
    }
}

function stopTimer() { }

function startTimer() { }

function toggleAdvSearchDiv(id) {
    $('#' + id).toggleClass('Hidden');
}

// A tab switch of Task management (TabChange_Click): the advanced searches' fields return to their defaults (empty
// boxes, the lists' first item, All); their panels come back closed with the page.
function resetSearchFieldsValue() {
    $('.advanceSearch input[type=text]').val('');
    $('.advanceSearch select').prop('selectedIndex', 0);
}

function fixGridHeader(id) { }

function taskROAction() {
    $('.taskStateAction').addClass('Hidden');
}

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

// ProfileTask: the module's stored-profile count on the Resources list after the edited stored profile is deleted;
// New passes 0 while the wizard still lists stored profiles (storeProfile), which leaves the count.
function updateResProfileCount(label, count) {
    if (+count || !$('[id$=storeProfile]').length) {
        $('.storedCount[data-label="' + label + '"]').text(count);
    }
}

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
