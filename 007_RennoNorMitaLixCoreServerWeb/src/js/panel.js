// Scripts of the panel view (Monitor area), on jQuery.

/* PanelView.aspx (with DevSmyBar, SearchControl, DevSelector2, PortInfoControl, DevicePaneBaselControl);
   DeviceViewHandler.ashx (saveRackSort, portLink) */

window.fixGridHeader = window.fixGridHeader || function () { };

function panelHandler() {
    return $('.panelView').attr('data-handler');
}

// setPanelInfo(name, description, true): the chosen panel view's name and description (PanelView);
// setPanelInfo(tipId, did, portName, ifIndex): a device panel's port under the mouse, shown in the port tip
// with its traffic and the port at the other end of its link (DevicePaneBaselControl).
function setPanelInfo(a, b, c, d) {
    if (typeof c === 'boolean') {
        $('#panelName').text(a);
        $('[id$=LabelShowPVDesc]').text(b);
        return;
    }
    var tip = $('#' + a);
    var target = window.event && window.event.target;
    var link = tip.find('.portLink');
    if (!link.length) {
        link = $('<div class="portLink"></div>').appendTo(tip);
    }
    tip.find('.portName').text(c);
    tip.find('.portRX, .portTX').text('');
    link.text('');
    if (target) {
        var box = target.getBoundingClientRect();
        tip.css({ left: box.right + 4, top: box.bottom + 4 });
        $(target).one('mouseleave', function () { tip.addClass('Hidden'); });
    }
    tip.removeClass('Hidden');
    if (typeof d === 'number' && panelHandler()) {
        $.ajax({
            url: panelHandler(),
            data: { method: 'portLink', did: b, ifIndex: d },
            cache: false,
            dataType: 'json',
            success: function (port) {
                tip.find('.portRX').text(port.rx);
                tip.find('.portTX').text(port.tx);
                link.text(port.link);
            }
        });
    }
}

// The panel view chosen in the list: marked; when it is not the one shown, it is loaded (LbtnShowPanels).
function selectPanelView(pid) {
    $('.pvItem').removeClass('selected').filter(function () { return $(this).attr('data-pid') === pid; }).addClass('selected');
    var hid = $('[id$=HidPid]');
    if (pid && hid.val() !== pid) {
        hid.val(pid);
        DoPostBack($('[id$=LbtnShowPanels]').attr('id'));
    }
}

// The panel view the server shows on the first load.
function selectFirstPanel(pid) {
    $('[id$=HidPid]').val(pid);
    selectPanelView(pid);
}

// setEleVisibleStatus('true'): the panel's commands; setEleVisibleStatus('', full): adding devices, unless the
// panel is full or no device is left to add.
function setEleVisibleStatus(show, full) {
    if (show === 'true') {
        $('.pvAction').removeClass('Hidden');
    }
    if (full !== undefined) {
        $('.addDevLink').toggleClass('Hidden', full === 'true');
    }
}

function showNoPVMsg(show) {
    $('#noPVMsg').toggleClass('Hidden', !show);
    $('#panelRight').toggleClass('Hidden', show);
}

// Read-only users: no commands.
function disableAction() {
    $('.pvAction, .addDevLink').addClass('Hidden');
}

function showPVCreate() {
    $('[id$=TxtPVName], [id$=AreaPVDesc]').val('');
    subWindowShow('pvCreate', $('[id$=LbtnShowPVCreate]').text());
}

// The site's client check of required inputs (registerValidate marks them) before a link button posts.
function checkRequired(containerId) {
    var ok = true;
    $('#' + containerId + ' input[required]').each(function () {
        if (ok && !this.checkValidity()) {
            this.reportValidity();
            ok = false;
        }
    });
    return ok;
}

// The rack that devices are added to, then the device selector (LbtnShowAddedDevs_Click).
function showAddDevs(rid) {
    $('[id$=HidRid]').val(rid);
    DoPostBack($('[id$=LinkButton4]').attr('id'));
}

function addedDevMark() {
    $('#rackList .panelDev').addClass('added');
}

// Racks are dragged by their heads; readOnly leaves them in place.
function listItmeDrag(start, update, readOnly) {
    $('#rackList').sortable({ items: '.rack', handle: '.rackHead', start: start, update: update, disabled: !!readOnly });
}

function pvDrapStart(e, ui) {
    ui.placeholder.width(ui.item.width()).height(ui.item.height());
}

function pvDrapUpdate() {
}

// A rack order changed by dragging is saved.
function PanelSortableDB() {
    $('#rackList').off('sortupdate.db').on('sortupdate.db', saveRackSort);
}

// The racks' order as shown (the region positions of kind Rack of the panel view).
function saveRackSort() {
    var ids = $('#rackList .rack').map(function () { return $(this).attr('data-rid'); }).get();
    $.ajax({ url: panelHandler(), data: { method: 'saveRackSort', pid: $('#rackList .rack').attr('data-panel'), para: ids.join(',') }, cache: false });
}

// Rack names are shown only: the site's contract has no operation that renames a rack.
function registerRackNameEvent() {
}

// Rack widths come from the page's style (RackListUP); devices stack in their racks by CSS.
function panelDeviceStackJudge() {
}

function leftBarControl(leftId, rightId, button) {
    $(button).off('click.bar').on('click.bar', function () {
        $('#' + leftId).toggleClass('Hidden');
        $('#' + rightId).toggleClass('wide');
        return false;
    });
}

// The device (the id of the magnifier's parent) enlarged with its ports (BtnMagnifyPanel_Click).
function DoMagnify(devId) {
    $('[id$=hidDevid]').val(devId);
    DoPostBack($('[id$=BtnMagnifyPanel]').attr('id'));
}
