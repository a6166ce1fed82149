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

// ---- Monitor: EventView, MonitorLogs, InterfaceView (MAC locator), PingTools ----
// Two devices with an event of each level, a few traps and syslog entries and ports with MACs, all put into the
// store by the check; then each page's job as a user does it, and PingTools' message for a malformed IP.
async function monitorPages(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const now = Date.now();
    const at = minutes => ({ $date: new Date(now - minutes * 60000).toISOString() });
    const devices = ['e2e-mon-a', 'e2e-mon-b'].map((name, i) => {
        const [[, dev]] = seed(['PermDeviceAccess.SaveDevice', { DeviceName: name, IP: '127.0.0.' + (21 + i), PBSN: 'local', Managed: true, Identified: true }]);
        seed(['DevUsrGrpRelationAccess.Save', { DevId: dev._id, UsrGrpId: group }]);
        return dev;
    });
    const events = [];
    devices.forEach((dev, d) => [1, 2, 3].forEach(level => {
        const id = 'e2eevt' + d + level;
        const detail = 'e2e-event ' + dev.DeviceName + ' level ' + level;
        seed(['EventAccess.Save', { _id: id, UsrGrpId: group, DeviceId: dev._id, EventLevel: level, IsRead: false }],
            ['EventHistoryAccess.Save', { EventID: id, EventStartTime: at(10 * level + d), SensorTime: at(10 * level + d), EventLevel: level, SensorType: 1, DetailInfo: detail }]);
        events.push({ id: id, dev: dev.DeviceName, level: level, detail: detail });
    }));
    seed(['DeviceEventAccess.Save', { UsrGrpId: group, ExecTime: at(5), Source: 'e2e-probe', Action: 0, Target: [devices[0].IP], IsRead: false }]);
    // An earlier record of the first critical event: its history opens in the detail dialog.
    seed(['EventHistoryAccess.Save', { EventID: 'e2eevt03', EventStartTime: at(100), SensorTime: at(100), EventLevel: 2, SensorType: 1, DetailInfo: 'e2e-history earlier' }]);
    devices.forEach((dev, d) => {
        [1, 2].forEach(n => seed(['TrapSensorAccess.SaveSensor', { DevId: dev._id, ExecTime: at(n + d), Version: 1, GenericType: 6, TrapOID: '1.3.6.1.4.1.9.' + d + n }]));
        [1, 2].forEach(n => seed(['SyslogSensorAccess.SaveSensor', { DevId: dev._id, ExecTime: at(n + d), SyslogSeverity: 3, Log: 'e2e-syslog ' + dev.DeviceName + ' #' + n }]));
        seed(['InterfaceInfoAccess.Save', { devId: dev._id, sysName: dev.DeviceName, ip: dev.IP, pbsn: 'local', probeName: 'Local Probe', ifIndex: 1, ifName: 'port1',
            ifMac: '00:11:22:33:44:0' + d, learnedMac: 'aa:bb:cc:00:00:0' + d, learnedMacList: ['aa:bb:cc:00:00:0' + d, 'aa:bb:cc:00:01:0' + d],
            vlanInfo: [{ vlanId: '10' + d, vlanName: 'e2e-vlan-' + d, vlanType: 'Static', vlanPortStatus: 'Untagged', ifIndex: 1 }], updateTime: at(1) }]);
    });
    const rowsOf = async grid => page.$$eval(grid + ' tr', trs => trs.slice(1).map(tr => Array.from(tr.cells).map(td => td.textContent.trim()))
        .filter(cells => cells.some(c => c)));

    // EventView: the list, a level filter, a device filter, marking read, the detail dialog, the CSV.
    await page.goto(base + '/Web/Monitor/EventView.aspx');
    await page.locator('[id$=GridDevEvt] tr', { hasText: events[0].detail }).waitFor().catch(() => {});
    let rows = await rowsOf('[id$=GridDevEvt]');
    const listed = events.every(e => rows.some(cells => cells.includes(e.detail)));
    check('EventView lists the events of both devices', listed, JSON.stringify(rows.slice(0, 8)));
    await Promise.all([page.waitForNavigation(), page.click('[id$=LbtnSysEvt]')]);
    rows = await rowsOf('[id$=GridSystemEvt]');
    check('EventView\'s system tab lists the system events', rows.length === 1 && rows[0][2] === 'e2e-probe' && rows[0][4] === devices[0].IP,
        JSON.stringify(rows));
    await Promise.all([page.waitForNavigation(), page.click('[id$=LbtnDevEvt]')]);
    await page.locator('[id$=GridDevEvt] tr', { hasText: events[0].detail }).waitFor().catch(() => {});

    await page.click('.listBar a:has-text("' + text('Global_AdvancedSearch') + '")');
    await page.selectOption('[id$=DDlistEvt]', 'Critical');
    await Promise.all([page.waitForNavigation(), page.click('#advanceSearch [id$=DevEventCtrl_LbtnSearch]')]);
    rows = await rowsOf('[id$=GridDevEvt]');
    const levels = await page.$$eval('[id$=GridDevEvt] img[id$=ImgEvent]', imgs => imgs.map(i => i.title));
    check('EventView filters the events by level', rows.length >= 2 && levels.length === rows.length && levels.every(l => l === text('Global_Event_Critical'))
        && events.filter(e => e.level === 3).every(e => rows.some(cells => cells.includes(e.detail))), JSON.stringify(levels));

    await page.goto(base + '/Web/Monitor/EventView.aspx?did=' + devices[1]._id);
    await page.locator('[id$=GridDevEvt] tr', { hasText: events[3].detail }).waitFor().catch(() => {});
    rows = await rowsOf('[id$=GridDevEvt]');
    check('EventView?did= lists only that device\'s events', rows.length === 3 && rows.every(cells => cells.some(c => c.includes('e2e-mon-b'))),
        JSON.stringify(rows));

    await page.goto(base + '/Web/Monitor/EventView.aspx');
    const infoA = events.find(e => e.dev === 'e2e-mon-a' && e.level === 1);
    const infoRow = page.locator('[id$=GridDevEvt] tr', { hasText: infoA.detail });
    await infoRow.waitFor();
    await infoRow.locator('input[type=checkbox]').check();
    await Promise.all([page.waitForNavigation(), page.click('[id$=LbtnMarkRead]')]);
    await page.reload();
    await page.locator('[id$=GridDevEvt] tr', { hasText: events[1].detail }).waitFor().catch(() => {});
    rows = await rowsOf('[id$=GridDevEvt]');
    const gone = !rows.some(cells => cells.includes(infoA.detail)) && rows.some(cells => cells.includes(events[1].detail));
    await Promise.all([page.waitForNavigation(), page.click('[id$=LbtnRead]')]);
    const readRows = await rowsOf('[id$=GridDevEvt]');
    check('an event marked read leaves the active list after a reload and shows among the acknowledged',
        gone && readRows.some(cells => cells.includes(infoA.detail)), JSON.stringify(readRows));

    await page.goto(base + '/Web/Monitor/EventView.aspx');
    await page.locator('[id$=GridDevEvt] tr', { hasText: events[1].detail }).waitFor();
    rows = await rowsOf('[id$=GridDevEvt]');
    const [download] = await Promise.all([page.waitForEvent('download'), page.click('[id$=DevEventCtrl_ExportToCsv1_LbtnExport]')]);
    const csv = fs.readFileSync(await download.path(), 'utf8').split(/\r?\n/).filter(line => line.trim());
    check('EventView\'s CSV holds a line per listed event', csv.length === rows.length + 1
        && rows.every(cells => csv.some(line => line.includes(cells[6]) && line.includes(cells[2]))), csv.length + ' lines for ' + rows.length + ' rows');

    const critA = events.find(e => e.id === 'e2eevt03');
    const critRow = page.locator('[id$=GridDevEvt] tr', { hasText: critA.detail });
    await critRow.waitFor();
    await Promise.all([page.waitForNavigation(), critRow.locator('a[id$=LBtnEventStatus]').click()]);
    await page.waitForSelector('#eventDetail:not(.Hidden)').catch(() => {});
    const history = await rowsOf('[id$=GridLog]');
    check('an event\'s detail dialog shows its history', await page.isVisible('#eventDetail')
        && history.some(cells => cells.includes('e2e-history earlier')) && history.some(cells => cells.includes(critA.detail)), JSON.stringify(history));

    // MonitorLogs: traps and syslog entries, each narrowed by a keyword.
    await page.goto(base + '/Web/Monitor/MonitorLogs.aspx');
    await page.waitForSelector('[id$=GridTrapLog] a:text("e2e-mon-a")').catch(() => {});
    rows = await rowsOf('[id$=GridTrapLog]');
    check('MonitorLogs lists the traps', rows.filter(cells => /e2e-mon-/.test(cells[1])).length === 4, JSON.stringify(rows.slice(0, 5)));
    await page.fill('[id$=SearchCtrlTrapLog_TxtSearch]', '1.3.6.1.4.1.9.12');
    await Promise.all([page.waitForNavigation(), page.click('[id$=SearchCtrlTrapLog_LbtnSearch]')]);
    rows = await rowsOf('[id$=GridTrapLog]');
    check('a keyword narrows the traps', rows.length === 1 && rows[0][1] === 'e2e-mon-b', JSON.stringify(rows));
    await page.click('[id$=LbtnSyslog]');
    await page.waitForSelector('[id$=GridSyslog] td:text("e2e-syslog e2e-mon-a #1")').catch(() => {});
    rows = await rowsOf('[id$=GridSyslog]');
    check('MonitorLogs lists the syslog entries', rows.filter(cells => /^e2e-syslog/.test(cells[4])).length === 4, JSON.stringify(rows.slice(0, 5)));
    await page.fill('[id$=SearchCtrlSyslog_TxtSearch]', '#2');
    await Promise.all([page.waitForNavigation(), page.click('[id$=SearchCtrlSyslog_LbtnSearch]')]);
    rows = await rowsOf('[id$=GridSyslog]');
    check('a keyword narrows the syslog entries', rows.length === 2 && rows.every(cells => /#2$/.test(cells[4])), JSON.stringify(rows));

    // InterfaceView: a port found by a connected MAC, its VLAN and MAC pop-ups.
    await page.goto(base + '/Web/Monitor/InterfaceView.aspx');
    await page.selectOption('[id$=SearchCtrl_DDListField]', 'learnedMacList');
    await page.fill('[id$=SearchCtrl_TxtSearch]', 'aa:bb:cc:00:01:01');
    await Promise.all([page.waitForNavigation(), page.click('[id$=SearchCtrl_LbtnSearch]')]);
    rows = await rowsOf('[id$=gvList]');
    check('the MAC locator finds the port of a MAC', rows.length === 1 && rows[0][0] === 'e2e-mon-b' && rows[0][5] === 'port1', JSON.stringify(rows));
    await page.click('[id$=gvList] a[id$=HlinkVlanId]');
    await page.waitForSelector('#vlanDialog:not(.Hidden)').catch(() => {});
    const vlans = await rowsOf('#vlanDialog [id$=GridSingleDevs]');
    check('its VLAN pop-up shows the port\'s VLAN', await page.isVisible('#vlanDialog') && vlans.length === 1 && vlans[0][1] === 'e2e-vlan-1', JSON.stringify(vlans));
    await page.click('#vlanDialog .popupClose');
    await page.click('[id$=gvList] a[id$=lblConnecteMac]');
    await page.waitForSelector('#connectedMacDialog:not(.Hidden)').catch(() => {});
    const macs = await rowsOf('#connectedMacDialog [id$=gvList]');
    check('its MAC pop-up shows the connected MACs', await page.isVisible('#connectedMacDialog') && macs.length === 2, JSON.stringify(macs));

    // PingTools: the stand-in's answer (no device answered: every reply timed out); a malformed IP.
    // The local probe (the initialiser makes it only on a machine with a network adapter), online.
    let [[probes]] = seed(['ProbeBaseAccess.GetProbesBySNS', ['local']]);
    if (probes.length === 0) {
        [[probes]] = seed(['Helper.CreateLocalProbe', '02:00:00:00:00:01'], ['ProbeBaseAccess.GetProbesBySNS', ['local']]).slice(1);
    }
    seed(['ProbeBaseAccess.UpdateProbe', Object.assign(probes[0], { Online: true })]);
    await page.goto(base + '/Web/Monitor/PingTools.aspx');
    const fillIP = async parts => { for (let i = 0; i < 4; i++) { await page.fill('.pingIP input.ipPart >> nth=' + i, parts[i]); } };
    await fillIP(devices[0].IP.split('.'));
    await page.selectOption('[id$=DDListNumberOfPackets]', '3');
    await page.click('[id$=LbtnSend]');
    await page.waitForSelector('[id$=GridPingInfo] td:text("timeout")').catch(() => {});
    rows = await rowsOf('[id$=GridPingInfo]');
    check('PingTools sends a ping and shows the stand-in\'s answer', rows.length === 3 && rows.every(cells => cells[1] === 'timeout'), JSON.stringify(rows));
    await fillIP(['127', '0', '0', '300']);
    await page.click('[id$=LbtnSend]');
    await page.waitForSelector('#noticeBox:not(.Hidden)').catch(() => {});
    check('a malformed IP gets the page\'s message', (await page.textContent('#noticeBox [id$=Label9]')).trim() === text('IPControl_InvalidIP'),
        await page.textContent('#noticeBox'));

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
        await monitorPages(page);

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
