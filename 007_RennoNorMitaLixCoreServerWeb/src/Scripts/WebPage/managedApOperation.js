// The managed-AP list of a wireless switch's device page (ManagedAPSummaryControl) and the AP detail it opens
// (DevicePageManagedAPTab): the list's selection buttons and the detail's two parts.

// The buttons that act on chosen APs show while at least one row is checked.
function controlManagedApButton(show) {
    $('.managedApButton').toggle(!!show);
}

function initControlManagedApButton(gridId) {
    controlManagedApButton($('#' + gridId + ' td input[type=checkbox]:checked').length > 0);
}

// Called after a check box of the list changed.
function checkBoxClickAction(gridId) {
    controlManagedApButton($((gridId ? '#' + gridId + ' ' : '') + 'td input[type=checkbox]:checked').length > 0);
}

// Shows one part of the AP detail ("Device Details" or "Performance") and keeps its name in the hidden field;
// called with the name alone after a postback, it shows the part kept before. Never posts back.
var managedApTabIds = null;
function managedApChangeTab(name, hfId, detailId, perfId, detailBtnId, perfBtnId) {
    if (hfId) {
        managedApTabIds = { hf: hfId, detail: detailId, perf: perfId, detailBtn: detailBtnId, perfBtn: perfBtnId };
    }
    var ids = managedApTabIds;
    if (!ids || !name) {
        return false;
    }
    var perf = name === 'Performance';
    $('#' + ids.hf).val(name);
    $('#' + ids.detail).toggle(!perf);
    $('#' + ids.perf).toggle(perf);
    $('#' + ids.detailBtn).toggleClass('selectedTitle', !perf);
    $('#' + ids.perfBtn).toggleClass('selectedTitle', perf);
    return false;
}
