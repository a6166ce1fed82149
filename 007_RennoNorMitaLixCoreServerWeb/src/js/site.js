// Client scripts of the master page and of the pages marked up so far (login, System Log, error and
// e-mail pages). The code-behind registers calls to these functions as startup scripts.

// A small $ for the few jQuery calls the code-behind registers: $('#id').show() / .hide() / .val(value).
// A page that loads jQuery itself keeps jQuery.
if (typeof window.$ === 'undefined') {
    window.$ = function (selector) {
        var element = document.getElementById(String(selector).replace(/^#/, ''));
        var wrapper = {
            show: function () { if (element) { element.style.display = ''; element.classList.remove('Hidden'); } return wrapper; },
            hide: function () { if (element) { element.style.display = 'none'; } return wrapper; },
            val: function (value) {
                if (value === undefined) { return element ? element.value : undefined; }
                if (element) { element.value = value; }
                return wrapper;
            }
        };
        return wrapper;
    };
}

// Client checks of the page's inputs; the master registers it on every page but the dashboards.
function registerValidate() {
    var inputs = document.querySelectorAll('input[data-required]');
    for (var i = 0; i < inputs.length; i++) {
        inputs[i].required = true;
    }
}

// After the language list posted back: reload so every text comes in the new language.
function changeLangAction() {
    window.location.href = window.location.href;
}

function toggleLangList() {
    var list = document.querySelector('.langList');
    if (list) {
        list.classList.toggle('Hidden');
    }
}

function closeDialog(id) {
    var box = document.getElementById(id);
    if (box) {
        box.classList.add('Hidden');
    }
}

// The advanced search panel of a list page (div#advanceSearch) stays open across its postbacks.
function toggleAdvSearch() {
    var open = sessionStorage.getItem('advSearch') !== location.pathname;
    sessionStorage.setItem('advSearch', open ? location.pathname : '');
    showPostBackAdvSearch();
}

function showPostBackAdvSearch() {
    var panel = document.getElementById('advanceSearch');
    if (panel) {
        panel.classList.toggle('Hidden', sessionStorage.getItem('advSearch') !== location.pathname);
    }
}

// Closing the advanced search forgets that it was open.
function setSearchDefault(close) {
    if (close) {
        sessionStorage.setItem('advSearch', '');
    }
}

function setSearchVisibleStatus(advancedDivId, searchDivId, visible) {
    var panel = document.getElementById(advancedDivId);
    if (panel) {
        panel.classList.toggle('Hidden', !visible);
    }
}
