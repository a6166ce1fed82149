// Client scripts of the Monitor area's pages, on jQuery. The code-behind registers calls to these functions as
// startup scripts and row click handlers.

// ---- EventView (DevEvt, SystemEvt), MonitorLogs (TrapLog, Syslog), InterfaceView (VlanInfoView, ConnectedMacView),
// PingTools ----

// Posts a hidden LinkButton back (its client id given), as a click on it would.
function DoPostBack(id) {
    var link = document.getElementById(id);
    if (link) {
        link.click();
    }
}

// A click inside a grid row goes no further than its own control.
function stopPP(e) {
    if (e) {
        e.stopPropagation();
    }
}

// The page's notice ('notice' type) in the master's notice box.
function ShowMsg(msg, title, type) {
    var box = $('#noticeBox');
    box.find('[id$=Image2], [id$=Label9]').toggle(type !== 'notice');
    box.find('[id$=Image1], [id$=Label4]').toggle(type === 'notice');
    box.find(type === 'notice' ? '[id$=Label4]' : '[id$=Label9]').text(msg);
    box.removeClass('Hidden').one('click', function () { box.addClass('Hidden'); });
}

// The row of a grid without data spans every column (count given, or the header's).
function setNodataColspan(gridId, count) {
    var grid = document.getElementById(gridId);
    if (!grid || !grid.rows.length) {
        return;
    }
    var columns = count || grid.rows[0].cells.length;
    $(grid).find('tr').each(function () {
        if (this.cells.length === 1) {
            this.cells[0].colSpan = columns;
        }
    });
}

// The header's check box of a grid is checked when every row's is.
function setAllCheckedStatus(gridId) {
    var grid = $('#' + gridId);
    var items = grid.find('input[type=checkbox][id$=item]:enabled');
    grid.find('input[type=checkbox][id$=all]').prop('checked', items.length > 0 && items.filter(':checked').length === items.length);
}

// Nothing on these pages waits on the selection; the hosts pass it as the selectors' click action.
function checkBoxClickAction() {
}

// The selected rows' ids (the check boxes' values) kept in a hidden field, comma-separated.
var dvc = {
    ids: function (hiddenId) {
        var value = $('#' + hiddenId).val();
        return value ? value.split(',') : [];
    },
    // box: the check box, or the span that asp:CheckBox puts around it to carry the click handler.
    itemCheck: function (box, hiddenId, gridId, highLight, clickAction) {
        box = box.tagName === 'INPUT' ? box : $(box).find('input')[0];
        var ids = dvc.ids(hiddenId).filter(function (id) { return id !== box.value; });
        if (box.checked) {
            ids.push(box.value);
        }
        $('#' + hiddenId).val(ids.join(','));
        $(box).closest('tr').toggleClass('checkedRow', box.checked && !!highLight);
        setAllCheckedStatus(gridId);
        if (typeof clickAction === 'function') {
            clickAction();
        }
    },
    allCheck: function (gridId, hiddenId, highLight, clickAction) {
        var checked = $('#' + gridId).find('input[type=checkbox][id$=all]').prop('checked');
        $('#' + gridId).find('input[type=checkbox][id$=item]:enabled').each(function () {
            if (this.checked !== checked && this.value && this.value !== 'on') {
                this.checked = checked;
                dvc.itemCheck(this, hiddenId, gridId, highLight);
            }
        });
        if (typeof clickAction === 'function') {
            clickAction();
        }
    }
};

// The advanced search panel of the page's list, as the user left it before the postback.
function ShowAdvSearch() {
    showPostBackAdvSearch();
}

// Switching between device and system events closes the advanced search.
function resetSearchFieldsValue() {
    setSearchDefault(true);
    showPostBackAdvSearch();
}

// Pop-ups of the list are closed when it is bound anew.
function subWindowAllHide() {
    $('.popup').addClass('Hidden');
}

// A pop-up (div.dialog.popup inside its UpdatePanel) with its title and a close link.
function showPopup(id, title) {
    var box = $('#' + id);
    if (title) {
        box.find('.popupTitle').text(title);
    }
    box.removeClass('Hidden');
}

// The full text of a cell shown shortened (system event targets, trap bindings) on hover.
function showSysInfo(items, cell) {
    cell.title = items.split('\u03c9').filter(function (item) { return item; }).join('\n');
}

function showMoreMsg(html, cell) {
    cell.title = $('<div>').html(html).find('li').map(function () { return $(this).text(); }).get().join('\n');
}

// The grids of the pop-ups keep their header in place by CSS (.popupGrid).
function fixGridHeader(id) {
}

// EventView: an event's history (DevEvt's log grid) in its dialog.
function showEvent(eventId) {
    var panel = $('.eventDetailPanel');
    panel.find('input[type=hidden][id$=HidEvtId]').val(eventId);
    DoPostBack(panel.find('a[id$=LbtnShowTranslog]').attr('id'));
}

function showEventDetail(title) {
    showPopup('eventDetail', title);
}

// MonitorLogs: the trap search box offers the trap descriptions of the typed keyword (MonitorLogsHandler.ashx);
// picking one puts its OID into the search.
function trapKeywordSearch(input) {
    $(input).autocomplete({
        minLength: 1,
        source: function (request, response) {
            $.ajax({ url: siteRoot + 'Web/Monitor/MonitorLogsHandler.ashx', data: { method: 'searchKeyword', keyword: request.term }, cache: false, dataType: 'text' })
                .done(function (text) {
                    var answer = {};
                    try {
                        answer = JSON.parse(text);
                    } catch (e) {
                    }
                    response(answer.data ? answer.data.split(',') : []);
                });
        },
        select: function (event, ui) {
            var oid = /\(([^()]*)\)$/.exec(ui.item.value);
            ui.item.value = oid ? oid[1] : ui.item.value;
        }
    });
}

// InterfaceView: the VLANs of a port and the MACs connected to it, each in its pop-up.
function showVlanDialog(link, interfaceInfoId) {
    $('input[type=hidden][id$=HiddenInterfaceInfoId]').val(interfaceInfoId);
    DoPostBack($('a[id$=lbtnShowVlanInfo]').attr('id'));
}

function showVlanDialog2() {
    showPopup('vlanDialog');
}

function showConnectedMacDialog(link, macs) {
    $('input[type=hidden][id$=HiddenConnectedMacs]').val(macs);
    DoPostBack($('a[id$=lbtnShowConnectedMacInfo]').attr('id'));
}

function showConnectedMacDialog2() {
    showPopup('connectedMacDialog');
}

// Sends the ping through the chosen probe (Ping.ashx waits for the task's end), then posts the page back to show
// the task's result.
function sendPing(sendId, postBackName) {
    var ip = getIPControlValue($('.pingIP'));
    if (ip === null) {
        showPageErrorMsg($('.txtInvalidIP').text());
        return;
    }
    $('#' + sendId).addClass('Hidden');
    $('.pingLoading').removeClass('Hidden');
    $.ajax({
        url: siteRoot + 'Web/Monitor/Ping.ashx', cache: false, dataType: 'text',
        data: { method: 'getPingResult', ip: ip, pbsn: $('select[id$=DDListProbe]').val(), numberOfPackets: $('select[id$=DDListNumberOfPackets]').val(), packetSize: $('select[id$=DDListPacketSize]').val() }
    }).always(function (text) {
        $('.pingLoading').addClass('Hidden');
        $('#' + sendId).removeClass('Hidden');
        if (text === 'success') {
            __doPostBack(postBackName, 'bindGrid');
        } else {
            showPageErrorMsg($('.txtSystemError').text());
        }
    });
}
