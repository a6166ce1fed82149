// Scripts of the topology view (Monitor area), on jQuery. The code-behind registers calls to these functions as startup
// scripts, OnClientClick and item attributes; every postback is a full one, so what is open or drawn is kept
// in sessionStorage and shown again when the page comes back. The page also loads maintenance.js for the
// shared dialog, message and device-selection helpers (subWindowShow, ShowMsg, DoPostBack, dvc.*).

/* Monitor_TopoView (the topology view: drawing, tool-tips, create wizard, rename) */

// The texts the code-behind's scripts name as DUI.lang.*, read from the page.
window.DUI = window.DUI || { lang: {} };
(function (lang) {
    function text(cls) {
        return function () { return $('.' + cls).first().text(); };
    }
    lang.Global = lang.Global || {};
    lang.CusDashboard = lang.CusDashboard || {};
    lang.Message = lang.Message || {};
    Object.defineProperty(lang.CusDashboard, 'CreateNewTopology', { get: text('txtCreateNewTopology'), configurable: true });
    Object.defineProperty(lang.Message, 'CreateSuccess', { get: text('txtCreateSuccess'), configurable: true });
    Object.defineProperty(lang.Global, 'DeviceChange', { get: function () { return $('[id$=LinkButton7]').first().text(); }, configurable: true });
    Object.defineProperty(lang.Global, 'DisplayType', { get: function () { return $('[id$=ImgBtnChangeDisplay]').first().text(); }, configurable: true });
})(window.DUI.lang);

var topo = { scale: 1, data: null, editing: null };

function topoKey(name) {
    return 'topo.' + location.pathname + '.' + name;
}

function topoCurrent(value) {
    if (value) {
        sessionStorage.setItem(topoKey('current'), JSON.stringify(value));
    }
    return JSON.parse(sessionStorage.getItem(topoKey('current')) || 'null') || { type: 'sys', id: '', name: '' };
}

function topoHandler(data, done) {
    $.ajax({ url: 'TopoHandler.ashx', data: data, dataType: 'json', cache: false }).done(done);
}

// Posts the page's hidden action button, which the code-behind's btnClient_Click reads through HFAction.
function topoAction(action, type, id) {
    $('[id$=HFAction]').val(action);
    if (type !== undefined) {
        $('[id$=HFType]').val(type);
        $('[id$=HFID]').val(id);
    }
    DoPostBack($('.btnClient').attr('id'));
}

function freshTopoList(action) {
    topoAction(action);
}

// Draws the nodes (image and label) and the lines (with their descriptions) in #topoCanvas.
function drawTopo(data) {
    topo.data = data;
    var canvas = $('#topoCanvas').empty();
    var width = Math.max(canvas.width() || 0, 600);
    var nodes = data.nodes || [];
    var layers = { core: [], probe: [], device: [] };
    $.each(nodes, function (i, n) { (layers[n.type] || layers.device).push(n); });
    var pos = {};
    var rows = $.grep([layers.core, layers.probe, layers.device], function (l) { return l.length > 0; });
    var height = rows.length * 140 + 40;
    $.each(rows, function (r, list) {
        $.each(list, function (i, n) {
            pos[n.id] = { x: (width / (list.length + 1)) * (i + 1), y: 60 + r * 140 };
        });
    });
    var svg = ['<svg class="topoLines" width="' + width + '" height="' + height + '">'];
    $.each(data.lines || [], function (i, l) {
        var a = pos[l.from], b = pos[l.to];
        if (!a || !b) {
            return;
        }
        svg.push('<g class="topoLine" data-id="' + $('<i>').text(l.id).html() + '">'
            + '<line x1="' + a.x + '" y1="' + a.y + '" x2="' + b.x + '" y2="' + b.y + '" />'
            + '<text x="' + (a.x + b.x) / 2 + '" y="' + ((a.y + b.y) / 2 - 4) + '">' + $('<i>').text(l.desc || '').html() + '</text></g>');
    });
    svg.push('</svg>');
    var inner = $('<div class="topoInner"></div>').css({ height: height, transform: 'scale(' + topo.scale + ')' }).appendTo(canvas);
    inner.append(svg.join(''));
    $.each(nodes, function (i, n) {
        var p = pos[n.id];
        $('<div class="topoNode"></div>').attr({ 'data-id': n.id, 'data-type': n.type }).css({ left: p.x - 40, top: p.y - 20 })
            .append($('<img alt="" />').attr('src', n.img))
            .append($('<span class="topoNodeName"></span>').text(n.name || n.ip || ''))
            .append($('<span class="topoNodeIP"></span>').text(n.name && n.ip ? n.ip : ''))
            .appendTo(inner);
    });
    inner.find('.topoNode').on('click', function (e) {
        showTopoTip(e, $(this).attr('data-type') === 'device' ? 'device' : $(this).attr('data-type'), $(this).attr('data-id'));
    });
    inner.find('.topoLine').on('click', function (e) {
        showTopoTip(e, 'line', $(this).attr('data-id'));
    });
    topoSearch();
}

function showTopoTip(e, type, id) {
    sessionStorage.setItem(topoKey('tip'), JSON.stringify({ x: e.pageX, y: e.pageY }));
    topoAction('Tip', type, id);
}

function showTipDiv(id) {
    var at = JSON.parse(sessionStorage.getItem(topoKey('tip')) || '{"x":200,"y":200}');
    sessionStorage.removeItem(topoKey('tip'));
    $('.topoTip').addClass('Hidden');
    $('#' + id).removeClass('Hidden').css({ left: at.x + 10, top: at.y + 10 });
}

function showDeviceTipStep2() { showTipDiv('deviceTip'); }
function showLineTipStep2(kind) { showTipDiv('lineTip'); }
function showProbeTipStep2() { showTipDiv('probeTip'); }
function showCloundTipStep2() { showTipDiv('cloundTip'); }
function showCoreTipStep2() { showTipDiv('coreTip'); }

// Draws the topology chosen last (the system one unless a customised one was chosen; of the system tree, the root
// or a device's part).
function topoRightFresh() {
    var cur = topoCurrent();
    $('[id$=topoChartTitle]').text(cur.name || $('[id$=Label16]').text());
    $('.cusTopoItem').removeClass('currentItem').filter(function () {
        return cur.type === 'cus' && $(this).find('.lblTopoId').text() === cur.id;
    }).addClass('currentItem');
    topoHandler({ method: cur.type, id: cur.id }, drawTopo);
}

function ChgSysTopoItem(id, text) {
    topoCurrent({ type: 'sys', id: id, name: text });
    topoRightFresh();
}

function ChgCusTopoItem(item) {
    topoCurrent({ type: 'cus', id: $(item).find('.lblTopoId').text(), name: $(item).find('.topoNameEc').text() });
    topoRightFresh();
}

function ShowCurrentItem() {
    var cur = topoCurrent();
    $('.cusTopoItem').removeClass('currentItem').filter(function () {
        return cur.type === 'cus' && $(this).find('.lblTopoId').text() === cur.id;
    }).addClass('currentItem');
}

function ShowCurrentItemBg() {
    ShowCurrentItem();
}

// After a topology is created: it becomes the drawn one.
function ShowNewItem(name) {
    var item = $('.cusTopoItem').filter(function () { return $(this).find('.topoNameEc').text() === name; }).last();
    if (item.length) {
        ChgCusTopoItem(item[0]);
    }
}

function selectCusTopoAction() {
    ShowCurrentItem();
}

function ShowTopoInfo(el, name, desc) {
    var tip = $('#topoInfoTip');
    tip.find('.topoInfoName').text(name);
    tip.find('.topoInfoDesc').text(desc);
}

// The edit menu of a customised topology of the list.
function showItemEditAL(id, name, desc, dock, centerId, el) {
    topo.editing = { id: id, name: name, desc: desc };
    $('#itemEditMenu').removeClass('Hidden').insertAfter($(el).closest('.cusTopoItem'));
}

function showRename() {
    var cur = topoCurrent();
    var target = topo.editing || { id: cur.id, name: cur.name, desc: '' };
    $('#itemEditMenu').addClass('Hidden');
    sessionStorage.setItem(topoKey('rename'), JSON.stringify(target));
    $('[id$=TxtName]').val(target.name);
    $('[id$=TxtDes]').val(target.desc);
    subWindowShow('topoRename', $('[id$=LinkButton4]').text());
}

function saveRename() {
    var target = JSON.parse(sessionStorage.getItem(topoKey('rename')) || 'null');
    var name = $.trim($('[id$=TxtName]').val());
    if (!name) {
        ShowMsg($('.txtFieldRequired').text(), '', 'warn');
        return false;
    }
    topoHandler({ method: 'save', id: target.id, name: name, desc: $('[id$=TxtDes]').val() }, function () {
        var cur = topoCurrent();
        if (cur.type === 'cus' && cur.id === target.id) {
            topoCurrent({ type: 'cus', id: cur.id, name: name });
        }
        subWindowHide();
        freshTopoList('FreshCusTopoList');
    });
    return false;
}

function listItmeDrag(start, update) {
    $('.cusTopoList > tbody').sortable({ start: start, update: update });
}

function topoItemDrapStart() { }
function topoItemDrapUpdate() { }

// Users who may only read: the actions that change topologies are hidden.
function disableAction() {
    $('.topoAction').addClass('Hidden');
}

function leftBarControl(leftId, rightId, a, keep) {
    if (keep !== '1') {
        $('#' + leftId).toggleClass('Hidden');
        $('#' + rightId).toggleClass('topoRightWide', $('#' + leftId).hasClass('Hidden'));
    }
}

function topoZoom(factor) {
    topo.scale = factor ? topo.scale * factor : 1;
    $('#topoCanvas .topoInner').css('transform', 'scale(' + topo.scale + ')');
}

// Marks the drawn nodes whose name or IP holds the search text.
function topoSearch() {
    var value = $.trim($('[id$=TxtSearch]').filter(function () { return $(this).closest('#' + $('[id$=searchdiv]').attr('id')).length; }).val() || '').toLowerCase();
    $('#topoCanvas .topoNode').each(function () {
        $(this).toggleClass('found', value !== '' && $(this).text().toLowerCase().indexOf(value) >= 0);
    });
}

function editTopoDevices() {
    var ids = $('#topoCanvas .topoNode[data-type=device]').map(function () { return $(this).attr('data-id'); }).get();
    $('[id$=HFTopoNodes]').val(ids.join(','));
    topoAction('DeviceBind');
}

// The create wizard.
function setStepVal(step) {
    $('[id$=HidStep]').val(step);
    sessionStorage.setItem(topoKey('step'), step);
    $('.topoStep1').toggleClass('Hidden', step !== 'first');
    $('.topoStep2').toggleClass('Hidden', step === 'first');
}

function clearDialogCon() {
    $('[id$=TxtTopoName], [id$=TxtTopoDec]').val('');
}

function creTopoNext() {
    setStepVal('second');
}

function creTopoBack() {
    setStepVal('first');
}

function checkTopoName() {
    if (!$.trim($('[id$=TxtTopoName]').val())) {
        ShowMsg($('.txtFieldRequired').text(), '', 'warn');
        return false;
    }
    return true;
}

function floatlayerPositionAuto(hostId, anchorId) {
    $('#' + anchorId).closest('div').nextAll('.floatLayer').first().removeClass('Hidden');
}

function fixLinkedDevsTable() { }
window.fixGridHeader = window.fixGridHeader || function () { };
function setDevIdCk() { }

// A device chosen in a SingleDevSelect grid: that selector's hidden field; the centre switch's name is shown.
function chooseSingleDev(radio) {
    var grid = $(radio).closest('table').attr('id') || '';
    $('#' + grid.replace(/GridSingleDevs$/, 'HFSelectedDevId')).val(radio.value);
    if (grid.indexOf('CentralSwitchSelect') >= 0) {
        $('[id$=LabChoosedDevName]').text($(radio).closest('tr').find('td').eq(1).text());
        $('#centralSwitchLayer').addClass('Hidden');
    }
}

$(function () {
    if (!$('#topoCanvas').length) {
        return;
    }
    var query = new URLSearchParams(location.search);
    if (query.get('id') && query.get('type') === 'custom') {
        topoCurrent({ type: 'cus', id: query.get('id'), name: '' });
    }
    var step = sessionStorage.getItem(topoKey('step'));
    if (step && !$('#TopoCreate').hasClass('Hidden')) {
        setStepVal(step);
    }
    $(document).on('click', function (e) {
        if (!$(e.target).closest('.topoTip, .topoNode, .topoLine').length) {
            $('.topoTip').addClass('Hidden');
        }
    });
    topoRightFresh();
});
