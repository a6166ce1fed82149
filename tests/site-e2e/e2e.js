// End-to-end test of the web site through headless Chromium (playwright-core): the admin logs in, is sent on,
// opens System Log from the master page's menu and finds the entry of that log-in; the master's header (alarm
// counters, workspaces, notice page); each area's checks; log-out; a wrong password, a wrong captcha and an empty
// field each get the login page's own message.
// Usage: node e2e.js BASE_URL (e.g. http://127.0.0.1:8090), with MONGO_STORE_PATH set to the site's store.
// Prints a line per check and "N passed, N failed".
'use strict';
const fs = require('fs');
const path = require('path');
const { execFileSync } = require('child_process');
const { chromium } = require('playwright-core');

const base = (process.argv[2] || 'http://127.0.0.1:8090').replace(/\/$/, '');
const resx = fs.readFileSync(path.join(__dirname, '../../007_RennoNorMitaLixCoreServerWeb/src/App_GlobalResources/Messages.resx'), 'utf8');

// The page's own texts, from the site's resources.
function text(key) {
    const match = resx.match(new RegExp('<data name="' + key + '"[^>]*>\\s*<value>([^<]*)</value>'));
    if (!match) {
        throw new Error('no resource ' + key);
    }
    return match[1];
}

let passed = 0;
let failed = 0;
function check(name, ok, detail) {
    if (ok) {
        passed++;
        console.log('PASS ' + name);
    } else {
        failed++;
        console.log('FAIL ' + name + (detail ? ': ' + detail : ''));
    }
}

// Puts a check's data into the store through CoreServerData (seed/Seed.exe): each call is
// ['Class.Method', arg, ...]; returns, per call, [result, args after the call].
const seedExe = path.join(__dirname, 'seed/bin/Debug/net48/Seed.exe');
function seed(...calls) {
    const input = calls.map(call => call[0] + ' ' + JSON.stringify(call.slice(1))).join('\n') + '\n';
    const output = execFileSync('mono', [seedExe], { input: input, cwd: path.dirname(seedExe) }).toString();
    return output.split('\n').filter(line => line.startsWith('[')).map(line => JSON.parse(line));
}

async function logIn(page, user, password) {
    await page.goto(base + '/UserLogin.aspx');
    await page.fill('#TxtUserName', user);
    await page.fill('#TxtPassword', password);
    if (await page.isVisible('#TxtCaptcha')) {
        await page.fill('#TxtCaptcha', 'wrong');
    }
    await Promise.all([page.waitForLoadState('load'), page.click('#BtnLogin')]);
}

async function message(page) {
    return (await page.textContent('#LabMsg').catch(() => null)) || '';
}

// The master page on every page: the alarm counters, the workspace switch, the handler's answer to a wrong
// call, the notice page.
async function shell(page) {
    const [[adminGroup]] = seed(['UserGroupAccess.GetAdminGroupId']);
    seed(['EventAccess.Save', { UsrGrpId: adminGroup, DeviceId: 'e2e-dev', EventLevel: 3, IsRead: false }]);
    const critical = await page.waitForFunction(() => {
        const label = document.querySelector('.alarmBar [id$=LabEC]');
        return label !== null && label.textContent === '1';
    }, null, { timeout: 30000 }).then(() => true, () => false);
    check('a critical event put into the store shows in the header without a reload', critical,
        await page.textContent('.alarmBar [id$=LabEC]'));

    seed(['UserGroupAccess.Save', { Name: 'e2e-workspace' }]);
    await page.click('.groupSwitch');
    const offered = page.locator('#workspaceList .groupItem', { hasText: 'e2e-workspace' });
    await offered.waitFor().catch(() => {});
    check('a second workspace is offered in the header', await offered.count() === 1);
    await Promise.all([page.waitForURL(/Dashboard\/General\.aspx|Error\.aspx/i), offered.first().click()]).catch(() => {});
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
    check('choosing it shows its name in the header', (await page.textContent('[id$=LabGroupName]')).trim() === 'e2e-workspace',
        await page.textContent('[id$=LabGroupName]'));
    await page.click('.groupSwitch');
    const admin = page.locator('#workspaceList .groupItem', { hasText: 'admin' });
    await Promise.all([page.waitForURL(/Dashboard\/General\.aspx|Error\.aspx/i), admin.first().click()]).catch(() => {});

    const answers = [];
    for (const query of ['', '?method=noSuchMethod']) {
        const response = await page.request.get(base + '/Master/MasterHandler.ashx' + query, { maxRedirects: 0 });
        answers.push(response.status() + ' ' + await response.text());
    }
    check('MasterHandler.ashx without a method or with an unknown one answers empty', answers.every(a => a === '200 '), JSON.stringify(answers));

    await page.goto(base + '/Web/Systems/GlobalAlertHandler.aspx?msgType=otherLogin');
    check('GlobalAlertHandler.aspx?msgType=otherLogin shows its notice',
        (await page.textContent('#LabMsg')) === text('DviewCoreWeb_AnotherUserLogin').replace(/\r?\n/g, ' '), await page.textContent('#LabMsg'));
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// The dashboards (issue 15): the overview's device-status counts, top-ten CPU list, event summary and real-time
// core chart on data put into the store; the portlets' order kept after a reload; RealDash.ashx's refusal of an
// unknown board kind; Wireless with its widgets.
async function dashboards(page) {
    await Promise.all([page.waitForURL(/UserLogin\.aspx/i), page.click('[id$=LbtnLogout]')]).catch(() => {});
    await logIn(page, 'admin', 'admin');
    check('after log-in the user lands on the overview', /Web\/Dashboard\/General\.aspx/i.test(page.url()), page.url());
    const [[adminGroup]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const [[, sw], [, ap]] = seed(
        ['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-dash-switch', IP: '127.0.0.1', DevL1Class: 'Switch', RunStatus: 0 }],
        ['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-dash-ap', IP: '127.0.0.1', DevL1Class: 'AP', Wireless: true, RunStatus: 1 }]);
    const ago = minutes => ({ $date: new Date(Date.now() - minutes * 60000).toISOString() });
    seed(['SensorEntityAccess.SaveSensor', [sw, ap].map((d, i) => ({ _t: 'CPULoadPercentSensor', DevId: d._id, ExecTime: ago(5), CPULoadPercent: 60 + i, IsEffective: true })), 1],
        ['SensorEntityAccess.SaveSensor', [sw, ap].map(d => ({ _t: 'MemoryFreeRealSensor', DevId: d._id, ExecTime: ago(5), MemoryFreeReal: 40, IsEffective: true })), 2],
        // A half-hour merge at t covers the half hour before t's own: the one holding the samples.
        ['CPULoadPercentSensorMergeAccess.Merge', ago(-25), 0], ['MemoryFreeRealSensorMergeAccess.Merge', ago(-25), 0],
        ['EventAccess.Save', { UsrGrpId: adminGroup, DeviceId: sw._id, EventLevel: 3, IsRead: false }],
        ['EventAccess.Save', { UsrGrpId: adminGroup, DeviceId: ap._id, EventLevel: 3, IsRead: false }],
        ['EventAccess.Save', { UsrGrpId: adminGroup, DeviceId: ap._id, EventLevel: 2, IsRead: false }]);

    await page.goto(base + '/Web/Dashboard/General.aspx');
    const status = await page.$$eval('[id$=GridDevStatus] tr', trs => trs.map(tr => Array.from(tr.cells).map(td => td.textContent.trim())));
    check('the overview counts the devices by kind and status', status.some(r => r[0] === text('Global_DevL1Class_Switch') && Number(r[1]) >= 1)
        && status.some(r => r[0] === text('Global_DevL1Class_StandaloneAP') && Number(r[2]) >= 1), JSON.stringify(status));
    const cpu = await page.$$eval('[id$=DashTopTenCPU_GridTopTenCPUOrRam] tr', trs => trs.map(tr => tr.textContent.replace(/\s+/g, ' ')));
    check('the top-ten CPU list shows the devices\' samples', cpu.some(r => r.includes('e2e-dash-ap') && r.includes('61%'))
        && cpu.some(r => r.includes('e2e-dash-switch') && r.includes('60%')), JSON.stringify(cpu.slice(0, 3)));
    const legend = (await page.textContent('#p_evtSmy').catch(() => '')).replace(/\s+/g, ' ');
    check('the event summary counts the events', legend.includes(text('Global_Event_Critical') + ' (2)') && legend.includes(text('Global_Event_Warning') + ' (1)'), legend);
    const drawn = await page.waitForFunction(() => Number($('.coreChart_cpu .chartPlaceholder').attr('data-points')) > 0, null, { timeout: 30000 })
        .then(() => true, () => false);
    check('the core machine\'s real-time CPU chart draws points', drawn && await page.locator('.coreChart_cpu canvas').count() > 0);

    await page.evaluate(() => { $('#left').prepend($('#p_probe')); dashDrapUpdate(); });
    await page.waitForTimeout(1000);
    await page.reload();
    const first = await page.waitForFunction(() => $('#left .portlet').first().attr('id') === 'p_probe', null, { timeout: 15000 }).then(() => true, () => false);
    check('the portlets\' order is kept after a reload', first);
    const refused = await page.request.get(base + '/Web/Dashboard/RealDash.ashx?method=saveDashSort&dashType=NoSuchBoard&para=left:p_probe');
    check('RealDash.ashx refuses to save the order of an unknown board kind', (await refused.text()) === '', await refused.text());

    await page.goto(base + '/Web/Dashboard/Wireless.aspx');
    const portlets = await page.$$eval('.dashboard .portlet .portletHead', heads => heads.map(h => h.textContent.trim()));
    const wcpu = await page.$$eval('[id$=DashTopTenCPU_GridTopTenCPUOrRam] tr', trs => trs.map(tr => tr.textContent.replace(/\s+/g, ' ')));
    check('Wireless opens with its widgets', portlets.includes(text('Wireless_APSummary')) && portlets.includes(text('Wireless_relations'))
        && wcpu.some(r => r.includes('e2e-dash-ap')), JSON.stringify(portlets) + JSON.stringify(wcpu.slice(0, 2)));
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// The customised boards (issue 15, Customized.aspx through CustomizedDash.ashx): a board is created, a ping widget
// for one device is added, renamed and deleted; the board is renamed; a second board with its name is refused; the
// board is deleted.
async function customDashboards(page) {
    const [[adminGroup]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const [[pingProfiles]] = seed(['EventProfileAccess.GetDefaultProfileIdsBySensorType', 3]);
    const [[, dev]] = seed(['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-cus-dev', IP: '127.0.0.1', DevL1Class: 'Switch', Managed: true, RunStatus: 1 }]);
    seed(['DevUsrGrpRelationAccess.Save', { DevId: dev._id, UsrGrpId: adminGroup }],
        ['DevSorPolRelationAccess.SaveRelation', { DeviceID: dev._id, UsrGrpId: adminGroup, ProfileID: pingProfiles[0] }]);

    await page.goto(base + '/Web/Dashboard/Customized.aspx');
    await page.click('#noBoard [id$=LinkButton3]');
    await page.fill('[id$=TxtBoardName]', 'e2e-board');
    await page.click('#createDash .saveBtn');
    const created = await page.waitForFunction(() => $('#boardName').text() === 'e2e-board', null, { timeout: 15000 }).then(() => true, () => false);
    check('a customised board is created', created, await page.textContent('#boardName'));

    await Promise.all([page.waitForLoadState('load'), page.click('#noWidget [id$=LBtnNewWidget]')]);
    await page.fill('[id$=txtWdgName]', 'e2e-ping');
    await page.click('#createWidget a.chooseDev');
    await Promise.all([page.waitForNavigation(), page.locator('#chooseDeviceDialog tr', { hasText: 'e2e-cus-dev' }).locator('input.singleDevRadio').first().click()]);
    await page.waitForSelector('#createWidget [id$=DownListSensorType]');
    await page.click('#createWidget .saveBtn');
    const widget = page.locator('.cusDashboard .widget', { hasText: 'e2e-ping' });
    const added = await widget.locator('.wdgDev', { hasText: 'e2e-cus-dev' }).waitFor({ timeout: 15000 }).then(() => true, () => false);
    check('a ping widget for one device is added to the board', added,
        await page.textContent('.cusDashboard').catch(() => ''));

    await widget.locator('.wdgRename').click();
    await widget.locator('.wdgNameText').fill('e2e-ping-2');
    await widget.locator('.wdgSave').click();
    const renamed = await page.waitForFunction(() => $('.cusDashboard .widget .wdgName:visible').text() === 'e2e-ping-2', null, { timeout: 15000 }).then(() => true, () => false);
    await page.reload();
    check('the widget is renamed', renamed && await page.locator('.cusDashboard .widget .wdgName', { hasText: 'e2e-ping-2' }).waitFor({ timeout: 15000 }).then(() => true, () => false));
    await page.locator('.cusDashboard .widget .wdgDelete').click();
    const deleted = await page.waitForFunction(() => $('.cusDashboard .widget').length === 0 && !$('#noWidget').hasClass('Hidden'), null, { timeout: 15000 }).then(() => true, () => false);
    check('the widget is deleted', deleted);

    await page.click('[id$=LinkBtnRenameGroup]');
    await page.fill('[id$=TxtUpdName]', 'e2e-board-2');
    await page.click('#renameDash .saveBtn');
    const boardRenamed = await page.waitForFunction(() => $('#boardName').text() === 'e2e-board-2', null, { timeout: 15000 }).then(() => true, () => false);
    check('the board is renamed', boardRenamed, await page.textContent('#boardName'));

    await page.click('[id$=DashboardAction_LinkButton1]');
    await page.click('#dashActionLayer [id$=LBtnNewBoard]');
    await page.fill('[id$=TxtBoardName]', 'e2e-board-2');
    await page.click('#createDash .saveBtn');
    const refusal = await page.waitForFunction(t => $('#createDash .dialogMsg').text() === t, text('Global_ExistNameMsg'), { timeout: 15000 }).then(() => true, () => false);
    check('a second board with an existing name gets the page\'s refusal', refusal, await page.textContent('#createDash .dialogMsg'));
    await page.click('#createDash [id$=LinkButton2]');

    await page.click('[id$=LinkBtnDelGroup]');
    const boardDeleted = await page.waitForFunction(() => !$('#noBoard').hasClass('Hidden') && $('#dashList li').length === 0, null, { timeout: 15000 }).then(() => true, () => false);
    check('the board is deleted', boardDeleted);
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

(async () => {
    const browser = await chromium.launch({
        executablePath: process.env.CHROMIUM || '/usr/bin/chromium',
        headless: true,
        args: ['--no-sandbox', '--disable-gpu', '--disable-quic', '--no-first-run', '--disable-background-networking',
            '--disable-component-update', '--disable-sync']
    });
    const started = new Date(Date.now() - 60000);
    try {
        const page = await browser.newPage();
        page.setDefaultTimeout(60000);

        await page.goto(base + '/Web/Systems/SystemLog.aspx');
        check('a page of the site sends a visitor to the login page', /UserLogin\.aspx/i.test(page.url()), page.url());

        await page.fill('#TxtUserName', 'admin');
        await page.fill('#TxtPassword', 'admin');
        await Promise.all([page.waitForURL(url => !/UserLogin\.aspx/i.test(url.toString())), page.click('#BtnLogin')]).catch(() => {});
        check('admin/admin logs in and is sent on', !/UserLogin\.aspx/i.test(page.url()), page.url() + ' ' + await message(page));

        const menuLink = page.locator('.menu a', { hasText: text('Site_SystemLog_title') });
        const hasMenu = await menuLink.count() > 0;
        check('the master page\'s menu leads to System Log', hasMenu);
        if (hasMenu) {
            await page.locator('.menuArea', { has: page.locator('a', { hasText: text('Site_SystemLog_title') }) }).hover();
            await Promise.all([page.waitForNavigation(), menuLink.first().click()]);
        }
        const rows = await page.$$eval('[id$=GridSlog] tr', trs => trs.map(tr => Array.from(tr.cells).map(td => td.textContent.trim())));
        const own = rows.find(cells => cells[2] === 'admin' && cells[3] === 'Login' && new Date(cells[0].replace(' ', 'T')) >= started);
        check('System Log shows the entry of this log-in', /SystemLog\.aspx/i.test(page.url()) && own !== undefined,
            page.url() + ' ' + JSON.stringify(rows.slice(0, 3)));

        await shell(page);
        await dashboards(page);
        await customDashboards(page);

        await Promise.all([page.waitForURL(/UserLogin\.aspx/i), page.click('[id$=LbtnLogout]')]).catch(() => {});
        await page.goto(base + '/Web/Systems/SystemLog.aspx');
        check('log-out ends the session', /UserLogin\.aspx/i.test(page.url()), page.url());

        await logIn(page, 'admin', 'not-the-password');
        check('a wrong password gets the login page\'s message', /UserLogin\.aspx/i.test(page.url()) && await message(page) === text('UserLogin_UPError'),
            await message(page));

        const drawn = await page.waitForFunction(() => {
            const image = document.getElementById('ImgCaptcha');
            return image !== null && image.complete && image.naturalWidth > 0;
        }, null, { timeout: 30000 }).then(() => true, () => false);
        check('a failed log-in asks for the captcha (Captcha.ashx draws it)', drawn && await page.isVisible('#TxtCaptcha'));
        await logIn(page, 'admin', 'admin');
        check('a wrong captcha gets the login page\'s message', /UserLogin\.aspx/i.test(page.url()) && await message(page) === text('ValidateWrongCaptcha'),
            await message(page));

        await logIn(page, 'admin', '');
        check('an empty field gets the login page\'s message', /UserLogin\.aspx/i.test(page.url()) && await message(page) === text('UserLogin_UPNull'),
            await message(page));
    } catch (e) {
        check('the test ran to its end', false, e.message);
    } finally {
        await browser.close();
    }
    console.log(passed + ' passed, ' + failed + ' failed');
    process.exit(failed === 0 ? 0 : 1);
})();
