// Page scripts of the System area (one block per group of pages).

/* TrapTools.aspx (TrapMapControl), SensorSettings.aspx (its controls), DiscoverAndProbeSetting.aspx */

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
function DoPostBack(id) {
    var target = document.getElementById(id);
    if (target) {
        target.click();
    }
}

// A notice of the page's code, in the master's notice box.
function ShowMsg(msg, title, type) {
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

// The binding-variable rules of a trap OID map: no more once the limit is reached.
function disableAddRule() {
    whenLoaded(function () {
        $('.trapMap .addRule').addClass('Hidden');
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
