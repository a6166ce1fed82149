// Page scripts of the System area (one block per group of pages).

/* TrapTools.aspx (TrapMapControl), DiscoverAndProbeSetting.aspx */

// Loaded in the page's head, before jQuery: what runs at once waits for the document.
function whenLoaded(fn) {
    if (document.readyState === 'loading') {
        document.addEventListener('DOMContentLoaded', fn);
    } else {
        fn();
    }
}

// A page's dialog (a div of the page): shown with its title; it stays open across the postbacks made from inside it.
function subWindowShow(id, title) {
    whenLoaded(function () {
        var box = $('#' + id);
        box.find('.subWindowTitle').first().text(title || '');
        box.removeClass('Hidden');
        sessionStorage.setItem('subWindow', JSON.stringify({ path: location.pathname, id: id, title: title || '' }));
    });
}

function subWindowHide() {
    $('.subWindow').addClass('Hidden');
    sessionStorage.removeItem('subWindow');
}

whenLoaded(function () {
    var open = JSON.parse(sessionStorage.getItem('subWindow') || 'null');
    if (open && open.path === location.pathname && $('#' + open.id).find('input, select').length > 0) {
        subWindowShow(open.id, open.title);
    }
});

// Posts back as the link or button of that client id does.
function DoPostBack(id, argument) {
    var target = document.getElementById(id);
    if (target && argument !== undefined) {
        postBackWith(target, argument);
    } else if (target) {
        target.click();
    }
}

// A notice of the page's code, in the master's notice box; 'specificSure' asks first and runs the script on OK.
function ShowMsg(msg, title, type, script) {
    if (type === 'specificSure') {
        if (window.confirm(msg)) {
            eval(script);
        }
        return false;
    }
    var box = $('#noticeBox');
    box.find('[id$=Image2], [id$=Label9]').hide();
    box.find('[id$=Image1], [id$=Label4]').show();
    box.find('[id$=Label4]').text(msg);
    box.removeClass('Hidden').one('click', function () { box.addClass('Hidden'); });
}

// An empty grid's "no data" row spans all its columns.
function setNodataColspan(id) {
    var grid = $('#' + id);
    grid.find('tr.noData td').attr('colspan', grid.find('tr').first().children().length);
}

function fixGridHeader(id) {
}

// The binding-variable rules of a trap OID map: no more once the limit is reached. A sensor profile's rule step
// (EventSettingTrapControl) names its add area's title: the area takes no rule at the fifty-rule limit.
function disableAddRule(addSelector) {
    whenLoaded(function () {
        if (addSelector) {
            $(addSelector).parent().addClass('disabled');
        } else {
            $('.trapMap .addRule').addClass('Hidden');
        }
    });
}

// The value rules are shown for a binding-variable OID only.
function showBindingRules(select) {
    $(select).closest('.trapMap').find('[id$=PBValue]').toggleClass('Hidden', $(select).val() !== 'BindingVariableOID');
    var oid = $(select).closest('.trapMap').find('.trapOID');
    if (oid.val()) {
        checkTrapOID(oid[0]);
    }
}

whenLoaded(function () {
    $('.trapMap select[id$=DDListType]').each(function () {
        $(this).closest('.trapMap').find('[id$=PBValue]').toggleClass('Hidden', $(this).val() !== 'BindingVariableOID');
    });
});

// TrapMapHandler.ashx (checkOID): an OID that a map of that type has already is refused.
function checkTrapOID(input) {
    var box = $(input).closest('.trapMap');
    $.ajax({
        url: siteRoot + 'Web/Systems/TrapMapHandler.ashx', cache: false, dataType: 'json',
        data: { method: 'checkOID', fieldId: input.id, fieldValue: input.value, currOID: '', oidType: box.find('select[id$=DDListType]').val() }
    }).done(function (answer) {
        var ok = !answer.jsonValidateReturn || answer.jsonValidateReturn[2] === 'true';
        $(input).data('invalid', !ok);
        box.find('.trapOIDMsg').toggleClass('Hidden', ok);
    });
}

function trapOIDChecked() {
    return $('.trapMap .trapOID').data('invalid') !== true;
}

// Posts back as the link (found by selector) would, with the given event argument.
function postBackWith(selector, argument) {
    var match = /__doPostBack\('([^']+)'/.exec($(selector).attr('href') || '');
    if (match) {
        __doPostBack(match[1], argument);
    }
}

// DiscoverAndProbeSetting.aspx: the probe cards, their discovery settings dialog, ProbeHandler.ashx and
// DiscoverFileUploadHandler.ashx.
function probeCards() {
    var left = $('[id$=DListLeft] .probeCard'), right = $('[id$=DListRight] .probeCard'), cards = [];
    for (var i = 0; i < Math.max(left.length, right.length); i++) {
        if (i < left.length) { cards.push(left[i]); }
        if (i < right.length) { cards.push(right[i]); }
    }
    return $(cards);
}

function probeHandler(method, data, done) {
    $.ajax({ url: siteRoot + 'Web/Systems/ProbeHandler.ashx', data: $.extend({ method: method }, data), cache: false, dataType: 'json' })
        .done(done);
}

function refreshCycle() {
    var cards = probeCards();
    if (!cards.length) {
        return;
    }
    probeHandler('refreshCycle', { para: cards.map(function () { return $(this).data('pbid'); }).get().join(',') }, function (list) {
        $.each(list, function (i, probe) {
            var card = cards.eq(i);
            card.find('.cycle').text(probe.cycle + ' ' + $('.txtMins').first().text());
            card.find('.latelyDiscTime').text(probe.discovering === 'true' ? $('.txtDiscovering').first().text() : probe.latelyDiscTime);
            card.find('.nextDiscTime').text(probe.nextDiscTime);
            card.find('.mgrCount').text(probe.mgrCount);
            card.find('.ruleCount').text(probe.ruleCount);
        });
    });
}

function fixAllProbegrid() {
    whenLoaded(refreshCycle);
}

// Discover now: the probe is asked through ProbeHandler.ashx; the card shows the answer (its last discovery).
function instantDisc(link) {
    var card = $(link).closest('.probeCard');
    probeHandler('instantDisc', { pbsn: card.data('pbsn') }, function (answer) {
        card.find('.latelyDiscTime').text(answer.length ? answer[0] : '');
        card.addClass('discAsked');
    });
}

function editSetting(pbid) {
    sessionStorage.setItem('discProbe', pbid);
    postBackWith('[id$=LbtnShowSetting]', pbid);
}

function saveDiscSetting() {
    postBackWith('[id$=LbtnSaveDiscSetting]', sessionStorage.getItem('discProbe') || '');
}

function bindCopyProbe() {
    postBackWith('[id$=LbtnBindCopyProbe]', sessionStorage.getItem('discProbe') || '');
}

function setCopyStatus(show) {
    whenLoaded(function () { $('#copyProbe').toggleClass('Hidden', !show); });
}

function setParaSettingStatus(show) {
    whenLoaded(function () { $('#setRule').toggleClass('Hidden', !show); });
}

function changeAddStatus(show) {
    setParaSettingStatus(show);
}

// The community boxes for v1/v2c, the v3 boxes for v3, a range or a subnet as chosen.
function changeParaSettingStatus() {
    whenLoaded(function () {
        var rule = $('#setRule');
        rule.find('.panelV1V2').toggleClass('Hidden', !rule.find('[id$=CkV1]').prop('checked') && !rule.find('[id$=CkV2]').prop('checked'));
        rule.find('.panelV3').toggleClass('Hidden', !rule.find('[id$=CkV3]').prop('checked'));
        var range = rule.find('select[id$=DDlistIP]').val() === 'Range';
        rule.find('.ipRange').toggleClass('Hidden', !range);
        rule.find('.ipSubnet').toggleClass('Hidden', range);
    });
}

whenLoaded(function () {
    if ($('#setRule').length) {
        changeParaSettingStatus();
    }
});

function registerOffClick() {
}

function fixDiscParaGrid() {
}

function setShowMark(show) {
}

function UpdateAllValidate() {
}

function ipValue(control) {
    var parts = $(control).find('input.ipPart').map(function () { return this.value; }).get();
    if (parts.some(function (p) { return p === '' || isNaN(p); })) {
        return null;
    }
    return parts.reduce(function (sum, p) { return sum * 256 + Number(p); }, 0);
}

// A range whose end is below its start is refused with the page's message.
function calculateIPRange(isDiscover) {
    var rule = $('#setRule'), ok = true;
    if (rule.find('select[id$=DDlistIP]').val() === 'Range') {
        var controls = rule.find('.ipRange .ipInput-border'), start = ipValue(controls[0]), end = ipValue(controls[1]);
        ok = start === null || end === null || end >= start;
    }
    rule.find('.ipRangeMsg').toggleClass('Hidden', ok);
    return ok;
}

// The rules of another probe, on hovering its rule count.
function showRules(link) {
    probeHandler('showRules', { pbsn: $(link).data('pbsn') }, function (rules) {
        link.title = $.map(rules, function (r) { return r.snmp + ' ' + r.para + ' ' + r.alias; }).join('\n');
    });
}

function showV3Para(text, label) {
    label.title = text;
}

// After a save: the probe's card shows its new name, location and rules.
function updateProbeInfo(probe) {
    whenLoaded(function () {
        var card = $('.probeCard').filter(function () { return String($(this).data('pbid')) === probe.probeId; });
        card.find('.probeName').text(probe.name);
        card.find('.probeLocation').text(probe.location);
        var grid = card.find('.probeRules');
        grid.find('tr').slice(1).remove();
        $.each(probe.table, function (i, rule) {
            var row = $('<tr></tr>');
            $.each([rule.snmp, rule.community, rule.username, rule.para, rule.alias], function (j, value) {
                row.append($('<td></td>').text(value));
            });
            grid.append(row);
        });
    });
}

// A file of ranges (one "range or subnet,version,community,community" a line) goes to DiscoverFileUploadHandler.ashx;
// what it accepts joins the rules, else the line it stopped at is shown.
function importDiscFile() {
    var file = document.getElementById('discFile').files[0];
    if (!file) {
        return;
    }
    var data = new FormData();
    data.append('file', file);
    $.ajax({ url: siteRoot + 'Web/Systems/DiscoverFileUploadHandler.ashx', type: 'POST', data: data, processData: false, contentType: false, dataType: 'text' })
        .done(function (text) {
            var answer = /error:"(.*)",number:"(.*)",line:"(.*)"/.exec(text) || [];
            var problem = answer[1] || answer[2] || (answer[3] ? 'line ' + answer[3] : '');
            $('.discImportMsg').text(problem);
            if (!problem && answer.length) {
                postBackWith('[id$=LbtnImport]', '');
            }
        });
}

/* SensorSettings.aspx (SensorProfileListControl, SensorSettingEditControl and its steps, DevSelector,
   CustomDropDownListCheckBox, SensorSettingHandler.ashx) */

var currentSensorType = '', currNameArr = [], currProfileId = '';

// jQuery UI 1.14 has buttonset only as the controlgroup it became; called by the page once jQuery UI is loaded.
function uiButtonset() {
    $.fn.buttonset = $.fn.buttonset || function () { return this.controlgroup(); };
}

function stopPP(e) {
    if (e && e.stopPropagation) {
        e.stopPropagation();
    }
}

function SetSensorType(type) {
    currentSensorType = type;
}

function leftBarControl(leftId, rightId, button, state) {
}

function listItmeDrag() {
}

function pageAccessChecked() {
    whenLoaded(function () { $('.sensorSettings [id$=btnCreateProfile], .profileDel').addClass('Hidden'); });
}

// A profile's description, on hovering its name.
function ShowDescription(title, name, description, label) {
    label.title = description;
}

// The devices a profile is applied to: the page lists them for the profile (hfSelectProfileId "id,element").
function bindAppliyDeviceData(profileId, elementId) {
    $('[id$=hfSelectProfileId]').val(profileId + ',' + elementId);
    DoPostBack($('[id$=btnShowApplyDevicesList]').attr('id'));
}

function showAppliyDeviceDiv(element, count) {
    subWindowShow('applyDeviceDiv', $.trim($('.sensorTypeName').first().text()) + ' (' + count + ')');
}

// On a device page: one profile chosen at a time; its id goes into the hidden field.
function selectSingleRadio(radio, portsSelector, hiddenSelector) {
    $(radio).closest('table').find('input[type=radio]').not(radio).prop('checked', false);
    $(hiddenSelector).val($(radio).attr('value') || $(radio).find('input').attr('value'));
}

// A port's box: the list's All box (its first) is ticked while every port is.
function selectPort(panelSelector) {
    var boxes = $(panelSelector).find('input[type=checkbox]');
    boxes.first().prop('checked', boxes.slice(1).not(':checked').length === 0);
}

function selectAllInPort(all, panelId) {
    $('#' + panelId).find('input[type=checkbox]').prop('checked', $(all).find('input').addBack('input').prop('checked'));
}

// Step one of the wizard: the name is required, and SensorSettingHandler.ashx (checkSensorName) refuses a name that a
// profile of the type has.
function GetSensorName(name, profileId) {
    currNameArr = [name];
    currProfileId = profileId;
}

function validateExistSensorName(link) {
    var input = $('.sensorName'), ok = false;
    if (!$.trim(input.val())) {
        ShowMsg($('.txtFieldRequired').text(), '', 'warn');
        return false;
    }
    $.ajax({
        url: siteRoot + 'Web/Systems/SensorSettingHandler.ashx', cache: false, async: false, dataType: 'json',
        data: {
            method: 'checkSensorName', fieldId: input.attr('id'), fieldValue: encodeURIComponent(input.val()),
            currName: encodeURIComponent(currNameArr.join(',')), sensorType: currentSensorType, currProfile: currProfileId
        }
    }).done(function (answer) {
        ok = !!answer.jsonValidateReturn && answer.jsonValidateReturn[2] === 'true';
    });
    $('.sensorNameMsg').toggleClass('Hidden', ok);
    return ok;
}

// The trap rule step's Next goes on whatever the rule boxes hold: only its Add checks them (Submit).
function RemoveValidatorClassTrap() {
    $('#divTrapOperate input').removeAttr('pattern required');
}

// A threshold level's inputs follow its on/off box.
function switchEventLevel(box) {
    var row = $(box).closest('tr'), on = row.find('.levelStatus input').prop('checked');
    row.find('input, select').not('.levelStatus input, input[type=hidden]').prop('disabled', !on);
}

// Port sensors (ControlFinishButton): Finish stops with the page's message while a chosen device has no port ticked
// (the selection read at the click: GetSelectedDeviceIdAndPortIndex would leave such a device out).
function checkPortIsSelected(value) {
    whenLoaded(function () {
        $('#divSensorSettingEdit .finishBtn').each(function () {
            this.addEventListener('click', function (e) {
                var ids = ($('.sensorDevices .comSelector [id$=HiddenField1]').val() || '').split(',');
                if (ids.some(function (id) { return id && !id.split('|')[1]; })) {
                    ShowMsg($('.txtSelectPort').text(), '', 'warn');
                    e.stopPropagation();
                    e.preventDefault();
                }
            }, true);
        });
    });
}

function setAllCheckedStatus(gridId) {
    var boxes = $('#' + gridId + ' td input[type=checkbox]');
    $('#' + gridId + ' th input[type=checkbox]').prop('checked', boxes.length > 0 && boxes.filter(':checked').length === boxes.length);
}

// DevSelector (CommonSelector): the chosen device ids are kept in the selector's hidden field.
window.dvc = {
    itemCheck: function (el, hiddenId, gridId) {
        var input = el.tagName === 'INPUT' ? el : el.querySelector('input');
        var ids = ($('#' + hiddenId).val() || '').split(',').filter(function (x) { return x && x !== input.value; });
        if (input.checked) {
            ids.push(input.value);
        }
        $('#' + hiddenId).val(ids.join(','));
    },
    allCheck: function (gridId, hiddenId) {
        var all = $('#' + gridId + ' th input[type=checkbox]').prop('checked');
        $('#' + gridId + ' td input[type=checkbox]').each(function () {
            this.checked = all;
            dvc.itemCheck(this, hiddenId, gridId);
        });
    }
};

// The rule steps of trap and syslog profiles.
function eventListBg() {
}

// Below the fifty-rule limit the add area takes rules again (a deleted rule makes room).
function enableAddRule(addSelector, title, ruleSelector) {
    whenLoaded(function () {
        $(addSelector).parent().removeClass('disabled');
    });
}

function setDefaultValue() {
}

// A rule's keywords are boxes in the label .keywordLabel3 of the rule step, joined by the AND or OR of its radios
// (divTrapRadios, shown once there are two boxes) as EventHandle matches them: "[keyword]" for a text sensor,
// "[name,"value"]" for a trap's binding variable. The joined value goes to the step's hfValue.
function addKeywordBox(operateId, radiosId, labelClass, box) {
    var label = $('#' + operateId + ' .' + labelClass).append(box);
    $('#' + radiosId).toggleClass('Hidden', label.children().length < 2);
    return false;
}

function addSyslogKeyword(operateId, radiosId, labelClass) {
    return addKeywordBox(operateId, radiosId, labelClass, '<input type="text" class="keyword" />');
}

function keywordRelation(operateId) {
    return ' ' + ($('#' + operateId + ' [name$=keywordRelation]:checked').next('label').text() || 'AND') + ' ';
}

function syslogKeywords(operateId, keywordSelector) {
    return $('#' + operateId).find(keywordSelector).map(function () {
        return $.trim(this.value) ? '[' + $.trim(this.value) + ']' : null;
    }).get().join(keywordRelation(operateId));
}

function trapBindings(operateId) {
    return $('#' + operateId + ' .bindingName').map(function () {
        return $.trim(this.value) ? '[' + $.trim(this.value) + ',"' + $.trim($(this).next('.keyword').val()) + '"]' : null;
    }).get().join(keywordRelation(operateId));
}

function checkedText(list) {
    return $(list).find('input:checked').next('label').text();
}

// A rule that the rule grid already lists is refused: its row is marked and the Add does not post.
function notInRuleList(cells) {
    var same = $('#divTrapRuleList tr').filter(function () {
        return $(this).children('td').map(function () { return $.trim($(this).text()); }).get().slice(0, -1).join('\n') === cells.join('\n');
    });
    same.addClass('repeatRule');
    return same.length === 0;
}

// A V1 rule takes binding variables (btnAdd_Click) but for linkDown, authenticationFailure and egpNeighborLoss
// matched by the trap OID.
function v1TakesBindings(box) {
    return !/^[245]$/.test(box.find('[id$=ddlGenericType]').val()) || box.find('[id$=rblConditionType] input:checked').val() === 'Match Binding Keyword';
}

// The grid's cells of the trap rule the step makes (btnAdd_Click): level, the generic type for V1, trap OID, binding
// variable and match type.
function checkTrapRepeat(operateId, row) {
    var box = $('#' + operateId), v1 = box.find('[id$=pnlv1]').css('display') !== 'none';
    var keyword = !v1 || v1TakesBindings(box);
    return notInRuleList([checkedText(box.find('[id$=rblEventLevelv1]'))].concat(v1 ? [box.find('[id$=ddlGenericType] option:selected').text()] : [],
        [$.trim(box.find(v1 ? '[id$=txtTrapOIDv1]' : '[id$=txtTrapOIDv2]').val()), keyword ? trapBindings(operateId) : '', checkedText(box.find('[id$=rblMatchType]'))]));
}

function AddTrapRule(operateId, radiosId) {
    $('#' + operateId + ' [id$=hfValue]').val(trapBindings(operateId));
}

// A custom text sensor's rule: level, keywords and match type.
function checkSyslogRepeat(operateId, row, keywordSelector) {
    var box = $('#' + operateId);
    return notInRuleList([checkedText(box.find('[id$=rblEventLevelv1]')), syslogKeywords(operateId, keywordSelector), checkedText(box.find('[id$=rblMatchType]'))]);
}

// Its value is required: with no keyword the first box says so until a keyword is typed.
function SyslogValidation(row, operateId, radiosId) {
    var value = syslogKeywords(operateId, '.keyword'), first = $('#' + operateId + ' .keyword').first();
    $('#' + operateId + ' [id$=hfValue]').val(value);
    if (!value) {
        first.prop('required', true).one('input', function () { $(this).prop('required', false); })[0].reportValidity();
    }
    return !!value && Submit();
}

// A V1 rule's inputs for the generic type chosen (and its trigger type): link condition, enterprise OID, binding variables.
// The OID box, hidden for another type, is emptied: btnAdd_Click reads it for every V1 type.
function ChangeGenericType(select) {
    whenLoaded(function () {
        var value = $(select).val(), box = $(select).closest('#divTrapOperate');
        box.find('[id$=pnlLink]').css('display', value === '2' || value === '3' || value === '5' ? 'block' : 'none');
        box.find('[id$=pnlEnterpriseSpecific]').css('display', value === '6' ? 'block' : 'none');
        if (value !== '6') {
            box.find('[id$=txtTrapOIDv1]').val('');
        }
        box.find('[id$=pnlMatchBindingKeyword]').css('display', v1TakesBindings(box) ? 'block' : 'none');
    });
}

// A binding variable: its name and value; a V1 linkDown/linkUp names the interface index, egpNeighborLoss the
// neighbour's address (the variables EventHandle tests for those traps).
function AddTrapKeyword(operateId, radiosId, genericSelector) {
    var generic = genericSelector ? $(genericSelector).val() : '';
    var box = $('<span class="bindingVariable"><input type="text" class="bindingName" /> <input type="text" class="keyword" /></span>');
    box.find('.bindingName').val(generic === '2' || generic === '3' ? 'ifIndex' : generic === '5' ? 'egpNeighAddr' : '');
    return addKeywordBox(operateId, radiosId, 'keywordLabel3', box);
}

// A custom sensor's test: SensorSettingHandler.ashx (getTaskResult) answers "completed|device&result;..." until all are done.
function getTaskResult(taskIds, gridId) {
    $.ajax({ url: siteRoot + 'Web/Systems/SensorSettingHandler.ashx', cache: false, dataType: 'text', data: { method: 'getTaskResult', taskIds: taskIds } })
        .done(function (text) {
            var parts = (text || '').split('|');
            $.each((parts[1] || '').split(';'), function (i, item) {
                var pair = item.split('&');
                var row = $('#' + gridId + ' input[type=hidden]').filter(function () { return this.value === pair[0]; }).closest('tr');
                row.find('.testResult').text(pair[1] || '');
                row.find('[id$=lbtnGetResult]').removeClass('Hidden');
            });
            if (parts[0] !== 'True') {
                setTimeout(function () { getTaskResult(taskIds, gridId); }, 3000);
            }
        });
}
// device.js's getTaskResult, which replaces this one on the device page, hands it the Test step's calls.
var sensorTaskResult = getTaskResult;
