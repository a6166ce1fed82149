// Scripts of the sensor profile dialog (SensorSettingEditControl and its steps) on the device page's sensor tab,
// where a profile is shown read-only.

window.subWindowHide = window.subWindowHide || function () {
    $('.subWindow').each(function () {
        var onClose = $(this).data('onClose');
        $(this).addClass('Hidden').removeData('onClose');
        if (typeof onClose === 'function') {
            onClose();
        }
    });
};

// The profile's name, as the first step shows it.
window.GetSensorName = window.GetSensorName || function (name, profileId) { };

// A threshold level's inputs follow its on/off box.
window.switchEventLevel = window.switchEventLevel || function (box) {
    var row = $(box).closest('tr'), on = row.find('.levelStatus input').prop('checked');
    row.find('input, select').not('.levelStatus input, input[type=hidden]').prop('disabled', !on);
};

window.setDefaultValue = window.setDefaultValue || function () { };
window.checkPortIsSelected = window.checkPortIsSelected || function (value) { };
window.RemoveValidatorClassTrap = window.RemoveValidatorClassTrap || function () { };

// The trap rule step: jQuery UI 1.14 has buttonset only as the controlgroup it became.
$.fn.buttonset = $.fn.buttonset || function () { return this.controlgroup(); };
window.eventListBg = window.eventListBg || function () { };
