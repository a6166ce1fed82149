// Scripts of the device page's sensor tab (DevicePageSensorDataTab): its left bar, the custom sensor tree and the
// profile dialog. The tab's time window and grid header use device.js (controlTimeByTimeWindow, fixGridHeader).

// The left bar (sensor types and custom sensors) folds away and back by its button; state '1' shows it.
function leftBarControl(leftId, rightId, button, state) {
    var left = $('#' + leftId);
    left.toggleClass('folded', state !== '1');
    $(button).off('click.leftBar').on('click.leftBar', function () {
        left.toggleClass('folded');
        return false;
    });
}

// The custom sensor shown (its profile id) is marked in the tree; with no id none is.
function cusSensorChg(profileId) {
    var links = $('.sensorTree a').removeClass('selectedNode');
    if (profileId) {
        links.filter(function () { return (this.getAttribute('href') || '').indexOf(profileId) >= 0; }).addClass('selectedNode');
    }
}

// The device page has no refresh timer to pause while a dialog is open.
window.stopTimer = window.stopTimer || function () { };
window.startTimer = window.startTimer || function () { };

// A dialog of the page (a div with a .subWindowTitle), shown with its title; onOpen runs when it shows, onClose when
// subWindowHide closes it.
window.subWindowShow = window.subWindowShow || function (id, title, onOpen, onClose) {
    var box = $('#' + id);
    box.find('.subWindowTitle').first().text(title || '');
    box.removeClass('Hidden').data('onClose', onClose);
    if (typeof onOpen === 'function') {
        onOpen();
    }
};
