// The pop-up list of ContentSearchSelect (items to check, with a search over their names).

// Opens (or closes) a pop-up list under the element that was clicked.
function ShowCkAuto(divId, el) {
    $('#' + divId).toggleClass('Hidden');
}

// The list's check boxes keep their state through the postback itself.
function registerItemChecked() {
}

// An item's value (its IP) shows as the item's tool tip.
function showToolTip(e, text) {
    var target = e && (e.currentTarget || e.target);
    if (target) {
        target.title = text;
    }
}
