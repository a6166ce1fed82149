// Client scripts of the users, profile and licence pages (System area), on jQuery (loaded by the master, so these run only when called).

// ---- UserPage.aspx, UserProfile.aspx, License.aspx (with UserHandler.ashx, UploadPhotoHander.ashx,
// OutputImage.ashx, LicenseHandler.ashx, CoreSvrHandler.ashx) ----

function systemsUrl(handler) {
    return siteRoot + 'Web/Systems/' + handler;
}

// A message of the page's code: kind notice/warn/specificNotice shows it in #pageMsg; specificSure asks first and
// runs the action when the user agrees.
function ShowMsg(msg, title, kind, action) {
    if (kind === 'specificSure') {
        if (window.confirm(msg) && action) {
            eval(action);
        }
        return false;
    }
    var box = $('#pageMsg');
    if (!box.length) {
        box = $('<div id="pageMsg" class="pageMsg"></div>').prependTo('.content');
    }
    box.attr('class', 'pageMsg ' + (kind || 'notice')).text(msg).show();
    return false;
}

// The control's own postback name, from its link (a LinkButton), else from its client id.
function DoPostBack(id, arg) {
    var link = document.getElementById(id);
    var name = link && /__doPostBack\('([^']+)'/.exec(link.getAttribute('href') || '');
    __doPostBack(name ? name[1] : id.replace(/_/g, '$'), arg || '');
}

function stopPP(e) {
    if (e) {
        e.stopPropagation();
    }
}

function subWindowShow(id, title) {
    $('#' + id).removeClass('Hidden').find('.dialogTitle').first().text(title || '');
}

function subWindowHide() {
    $('.dialog').addClass('Hidden');
}

function fixGridHeader() {
}

// The name and the workspaces of an account, under its link in the list (showUserInfo, getUserWorkspaces).
function showNameTooltip(id, link) {
    var tip = $('#nameTip');
    $.post(systemsUrl('UserHandler.ashx'), { method: 'showUserInfo', userId: id }, null, 'json').done(function (info) {
        $.post(systemsUrl('UserHandler.ashx'), { method: 'getUserWorkspaces', uid: id }, null, 'json').done(function (groups) {
            tip.text((info.name || '') + (info.desc ? ' - ' + info.desc : '') + ': ' +
                $.map(groups, function (g) { return g.name + ' (' + g.devPriv + '/' + g.modulePriv + ')'; }).join(', '));
            tip.css({ left: $(link).offset().left, top: $(link).offset().top + 18 }).removeClass('Hidden');
        });
    });
    $(link).one('mouseout', function () { tip.addClass('Hidden'); });
}

// UserPage: the workspaces, in the order the user drags them into (saveWorkspaceSort).
function loadWorkspaces() {
    var list = $('#workspaceItems');
    $.post(systemsUrl('UserHandler.ashx'), { method: 'getAllWorkspaces' }, null, 'json').done(function (groups) {
        list.empty();
        $.each(groups, function (i, g) {
            var item = $('<li class="workspaceItem"></li>').attr('data-id', g.id);
            item.append($('<span class="wkName"></span>').text(g.name));
            if (g.name !== 'admin') {
                item.append($('<a href="#" class="wkEdit"></a>').text('\u270e').on('click', function () { editWorkspace(g.id); return false; }));
                item.append($('<a href="#" class="wkDel"></a>').text('\u2716').on('click', function () { deleteWorkspace(g.id, g.name); return false; }));
            }
            list.append(item);
        });
        list.sortable({
            update: function () {
                var ids = list.children().map(function () { return $(this).attr('data-id'); }).get().join(',');
                $.post(systemsUrl('UserHandler.ashx'), { method: 'saveWorkspaceSort', para: ids });
            }
        });
    });
}

// The accounts the list shows, to be given rights in a new workspace.
function fillWorkspaceAccounts() {
    var body = $('#wkAccounts tbody').empty();
    $('[id$=GridAccount] a.accountLink').each(function () {
        var aid = (/aid=([^&]+)/.exec(this.href) || [])[1];
        if (!aid) {
            return;
        }
        var priv = '<select class="{0}"><option value="RO">RO</option><option value="RW">RW</option></select>';
        var row = $('<tr></tr>').attr('data-id', decodeURIComponent(aid));
        row.append('<td><input type="checkbox" class="wkUser" /></td>', $('<td></td>').text($(this).text()),
            $('<td></td>').html(priv.replace('{0}', 'devPriv')), $('<td></td>').html(priv.replace('{0}', 'modPriv')));
        body.append(row);
    });
}

function showNewWorkspace() {
    $('#wkId').val('');
    $('#wkName, #wkDesc, #wkDevs').val('');
    $('#wkNameMsg').addClass('Hidden');
    $('#wkSwitches, #wkUsersOnly').text('');
    $('#wkNewOnly').show();
    fillWorkspaceAccounts();
    $('#workspaceDialog').removeClass('Hidden');
}

function editWorkspace(id) {
    $.post(systemsUrl('UserHandler.ashx'), { method: 'getWorkspaceInfo', gid: id }, null, 'json').done(function (info) {
        $('#wkId').val(id);
        $('#wkName').val(info.name).attr('data-curr', info.name);
        $('#wkDesc').val(info.desc);
        $('#wkNameMsg').addClass('Hidden');
        $('#wkNewOnly').hide();
        $.post(systemsUrl('UserHandler.ashx'), { method: 'getOnlyOneWkUserData', gid: id }, null, 'json').done(function (names) {
            $('#wkUsersOnly').text(info.count + ' ' + $.map(names, function (n) { return n; }).join(', '));
        });
        $('#workspaceDialog').removeClass('Hidden');
    });
}

// The switches that manage chosen APs, which the workspace needs too (assDevControl).
function showAttachedSwitches() {
    $.post(systemsUrl('UserHandler.ashx'), { method: 'assDevControl', devSelList: $('#wkDevs').val().replace(/\s+/g, '') }, null, 'json').done(function (devs) {
        $('#wkSwitches').text($.map(devs, function (d) { return d.devName + ' ' + d.devIP; }).join(', '));
    });
}

// The name is checked first (ckGroupName: "true" when free or unchanged), then the workspace saved.
function saveWorkspace() {
    var id = $('#wkId').val(), name = $.trim($('#wkName').val());
    $.post(systemsUrl('UserHandler.ashx'), { method: 'ckGroupName', fieldId: 'wkName', fieldValue: encodeURIComponent(name),
        currName: encodeURIComponent(id ? $('#wkName').attr('data-curr') : '') }, null, 'json').done(function (answer) {
        var free = answer.jsonValidateReturn && answer.jsonValidateReturn[2] === 'true' && name !== '';
        $('#wkNameMsg').toggleClass('Hidden', free);
        if (!free) {
            return;
        }
        var data;
        if (id) {
            data = { method: 'saveWorkspaceInfo', gid: id, name: name, desc: $('#wkDesc').val() };
        } else {
            var users = $('#wkAccounts tbody tr').filter(function () { return $(this).find('.wkUser').prop('checked'); });
            data = {
                method: 'saveNewWorkspace', name: name, desc: $('#wkDesc').val(), devIds: $('#wkDevs').val().replace(/\s+/g, ''),
                actIds: users.map(function () { return $(this).attr('data-id'); }).get().join(','),
                right: users.map(function () { return $(this).find('.devPriv').val() + '\u03c9' + $(this).find('.modPriv').val(); }).get().join(',')
            };
        }
        $.post(systemsUrl('UserHandler.ashx'), data, null, 'text').done(function (result) {
            if (result === 'success') {
                closeDialog('workspaceDialog');
                loadWorkspaces();
            } else {
                ShowMsg(result, '', 'warn');
            }
        });
    });
}

// The accounts that would be left without a workspace are named before the workspace is deleted (delWorkspace).
function deleteWorkspace(id, name) {
    $.post(systemsUrl('UserHandler.ashx'), { method: 'getOnlyOneWkUserData', gid: id }, null, 'json').done(function (names) {
        if (window.confirm(name + (names.length ? ': ' + names.join(', ') : ''))) {
            $.post(systemsUrl('UserHandler.ashx'), { method: 'delWorkspace', gid: id }, null, 'json').done(function () { loadWorkspaces(); });
        }
    });
}

// UserProfile: the account's state, its rights rows, the e-mail box, the photo.
function initializeUserProfile() {
    $('#GridUGroup, [id$=GridUGroup]').find('input[type=checkbox]').each(function () { ckAction(this); });
}

function writeAccountState(activate) {
    $('body').attr('data-activate', activate);
}

// The activation button shows for an inactive account; without a mail server the notice beside it says so.
function accountStateChange(state, activationId, smtpNone, imgId, labelId) {
    var inactive = state === 'Inactive';
    $('#' + activationId).toggle(inactive);
    $('#' + imgId + ', #' + labelId).toggleClass('Hidden', !(inactive && smtpNone === 'True'));
}

function ckAction(box) {
    $(box).closest('tr').find('select').prop('disabled', !box.checked || box.disabled);
}

function roleChange(admin) {
    $('[id$=GridUGroup] input, [id$=GridUGroup] select').prop('disabled', admin);
}

function changeInput() {
}

function clearAutoInput() {
    $('#ChangePass input:password').val('');
}

function showEnailChangebox() {
    $('#emailView').addClass('Hidden');
    $('#emailChange').removeClass('Hidden');
}

function hideEnailChangebox() {
    $('#emailChange').addClass('Hidden');
    $('#emailView').removeClass('Hidden');
}

// A sent mail's button waits a minute before it may send again.
function RestartRefresh(id, text) {
    setTimeout(function () { $('#' + id).attr('class', 'button').text(text); }, 60000);
}

function RestartRefreshAccount(id, listId, text) {
    RestartRefresh(id, text);
}

// The answer of a UserHandler.ashx check: "true" in jsonValidateReturn[2] when the value may be used.
function userCheck(data, msgId, done) {
    $.post(systemsUrl('UserHandler.ashx'), data, null, 'json').done(function (answer) {
        var ok = answer.jsonValidateReturn && answer.jsonValidateReturn[2] === 'true';
        $('#' + msgId).toggleClass('Hidden', ok);
        if (done) {
            done(ok);
        }
    });
}

function profileAid() {
    return $('#profileAid').val();
}

// A new login name must be free (ckUserName); the name "admin" is kept for the admin account (ckNotAdmin).
function checkUserName(input, done) {
    var name = $.trim(input.value);
    if (name === $(input).prop('defaultValue')) {
        $('#uNameMsg').addClass('Hidden');
        return done && done(true);
    }
    userCheck({ method: 'ckUserName', fieldId: input.id, fieldValue: encodeURIComponent(name) }, 'uNameMsg', function (ok) {
        if (!ok) {
            return done && done(false);
        }
        userCheck({ method: 'ckNotAdmin', fieldId: input.id, fieldValue: name, accountId: profileAid() }, 'uNameMsg', done);
    });
}

// A save button posts back once the server's check of its field passed: the first click asks, a passed check clicks again.
function checkThenSave(inputSelector, buttonSelector, check) {
    var input = $(inputSelector)[0], button = $(buttonSelector)[0];
    if (button.dataset.checked === 'true') {
        button.dataset.checked = '';
        return true;
    }
    check(input, function (ok) {
        if (ok) {
            button.dataset.checked = 'true';
            button.click();
        }
    });
    return false;
}

function validPersonal() {
    return checkThenSave('[id$=TxtUName]', '[id$=personalSave]', checkUserName);
}

function validPassword() {
    var same = $('[id$=TxtPwd]').val() === $('[id$=TxtRepeatPwd]').val() && $('[id$=TxtPwd]').val() !== '';
    $('#pwdMsg').toggleClass('Hidden', same);
    return same;
}

// Another account's address may not be taken (ckcurrentEmail).
function checkEmail(input, done) {
    userCheck({ method: 'ckcurrentEmail', fieldId: input.id, fieldValue: encodeURIComponent($.trim(input.value)), accountId: profileAid() }, 'emailMsg', done);
}

function validEmail() {
    return checkThenSave('[id$=TxtEmailAddr]', '[id$=emailSave]', checkEmail);
}

// The photo goes to the session (UploadPhotoHander.ashx) and shows from there (OutputImage.ashx) until saved.
function uploadPhoto(input) {
    if (!input.files.length) {
        return;
    }
    var form = new FormData();
    form.append('photo', input.files[0]);
    $.ajax({ url: systemsUrl('UploadPhotoHander.ashx'), type: 'POST', data: form, processData: false, contentType: false, dataType: 'text' })
        .done(function (text) {
            var error = text.replace(/^\{error:|\}$/g, '');
            if (error) {
                ShowMsg(error, '', 'warn');
            } else {
                $('[id$=Image2]').attr('src', systemsUrl('OutputImage.ashx') + '?t=' + Date.now());
            }
        });
}

// The subscription rule dialog: an event level and a sensor type must be chosen.
function ValidateRule() {
    var level = validateLevel();
    var sensor = $('[id$=DListContent] .chosenItem').length > 0;
    $('#NewRuleLayer .sensorMsg').toggleClass('Hidden', sensor);
    return level && sensor;
}

function validateLevel() {
    var any = $('#NewRuleLayer input[type=checkbox][id$=chCritical], #NewRuleLayer input[id$=chWarning], #NewRuleLayer input[id$=chInfo]').is(':checked');
    $('#NewRuleLayer .levelMsg').toggleClass('Hidden', any);
    return any;
}

// The multi-selects post back inside the rule dialog, which stays open.
function validateLabel(empty) {
    $('#NewRuleLayer').removeClass('Hidden').find('.labelMsg').addClass('Hidden');
}

function validateSensor(empty) {
    $('#NewRuleLayer').removeClass('Hidden').find('.sensorMsg').toggleClass('Hidden', !empty);
}

function registerItemChecked() {
}

function registerLabelItemChecked() {
}

// The pop-up list of a multi-select control, shown under its "+".
function ShowCk1(id) {
    $('#NewRuleLayer').removeClass('Hidden');
    $('#' + id).removeClass('Hidden').show();
}

function checkAllIn(box, id) {
    $('#' + id + ' .multiSelList input[type=checkbox]').prop('checked', box.checked);
}

// License: activation online (onlineAtv) or offline (uploadOfflinePkg), deactivation, probe codes.
function lkText(name) {
    return $('#lkTexts').attr('data-' + name);
}

// The handlers answer {"result": ...}; a refusal is shown as the page's message.
function licenseAnswer(text) {
    var answer;
    try {
        answer = JSON.parse(text);
    } catch (e) {
        answer = { result: text.replace(/^\{"result":|\}$/g, '') };
    }
    if (answer.result === 'success') {
        closeDialog('activationDialog');
        DoPostBack($('[id$=LbtnRefreshLicense]').attr('id'), '');
    } else if (answer.result === 'invalidLK' || answer.result === 'exsits') {
        ShowMsg(lkText('atvfailed') + ' (' + (answer.LKArr || answer.exsitsArr || []).join(', ') + ')', '', 'warn');
    } else {
        ShowMsg(/^CoreServer|!$/.test(answer.result) || answer.result.indexOf(lkText('atvfailed')) === 0 ? answer.result
            : lkText('atvfailed') + ' (' + answer.result + ')', '', 'warn');
    }
}

function showActivation() {
    $('#atvKeys').val('');
    $('#atvFile').val('');
    $('#activationDialog').removeClass('Hidden');
}

function activateOnline() {
    var keys = $('#atvKeys').val().split(/[\s,]+/).filter(function (k) { return k; }).join(',');
    $.post(systemsUrl('CoreSvrHandler.ashx'), { method: 'onlineAtv', sn: keys }, null, 'text').done(licenseAnswer);
}

function activateOffline() {
    var file = $('#atvFile')[0].files[0];
    if (!file) {
        return;
    }
    var form = new FormData();
    form.append('package', file);
    $.ajax({ url: systemsUrl('CoreSvrHandler.ashx') + '?method=uploadOfflinePkg', type: 'POST', data: form, processData: false, contentType: false, dataType: 'text' })
        .done(licenseAnswer);
}

function coreLicenseAction(method) {
    $.post(systemsUrl('CoreSvrHandler.ashx'), { method: method }, null, 'text').done(licenseAnswer);
}

function showAddProbes() {
    $('#probeRows tbody').empty();
    addProbeRow();
    $('#addProbesDialog').removeClass('Hidden');
}

function addProbeRow() {
    var max = parseInt($('[id$=HidAvailbleProbeCount]').val(), 10) || 0;
    if ($('#probeRows tbody tr').length >= max) {
        ShowMsg($('[id$=LabMaxMsg]').text(), '', 'warn');
        return;
    }
    var row = $('<tr><td><input type="text" class="probeName" /></td><td class="probeCode"></td><td></td><td><a href="#">\u2716</a></td></tr>');
    row.find('a').on('click', function () { row.remove(); return false; });
    $('#probeRows tbody').append(row);
}

// Codes are allocated for the names (assignAtvCode), then applied to them (applyCodes).
function applyProbeCodes() {
    var names = $('#probeRows .probeName').map(function () { return $.trim(this.value); }).get().filter(function (n) { return n; });
    if (!names.length) {
        return;
    }
    $.post(systemsUrl('LicenseHandler.ashx'), { method: 'assignAtvCode', para: names.join('\u03c9') }, null, 'json').done(function (codes) {
        if (!codes.length) {
            ShowMsg(lkText('allocfailed'), '', 'warn');
            return;
        }
        $.post(systemsUrl('LicenseHandler.ashx'), {
            method: 'applyCodes', names: $.map(codes, function (c) { return c.name; }).join('\u03c9'),
            codes: $.map(codes, function (c) { return c.code; }).join('\u03c9')
        }, null, 'text').done(function (result) {
            if (result === 'success') {
                closeDialog('addProbesDialog');
                DoPostBack($('[id$=LbtnRefreshLicense]').attr('id'), '');
            } else {
                ShowMsg(lkText('applyfailed'), '', 'warn');
            }
        });
    });
}

function releaseCodes(code) {
    $.post(systemsUrl('LicenseHandler.ashx'), { method: 'releaseCodes', codes: code }, null, 'text').done(function (result) {
        if (result === 'success') {
            DoPostBack($('[id$=LbtnRefreshLicense]').attr('id'), '');
        } else {
            ShowMsg(lkText('releasefailed'), '', 'warn');
        }
    });
}

// The devices the probe manages are named before its licence is taken back (getNodeInProbe, resetProbe).
function resetProbe(pid) {
    $.post(systemsUrl('LicenseHandler.ashx'), { method: 'getNodeInProbe', pid: pid }, null, 'json').done(function (info) {
        if (window.confirm(lkText('resetnotice') + (info.nodeInUse > 0 ? ' (' + info.nodeInUse + ')' : ''))) {
            $.post(systemsUrl('LicenseHandler.ashx'), { method: 'resetProbe', pid: pid }, null, 'json').done(function (answer) {
                DoPostBack($('[id$=LbtnRefreshLicense]').attr('id'), answer.result || '');
            });
        }
    });
}

// ---- end of UserPage.aspx, UserProfile.aspx, License.aspx ----
