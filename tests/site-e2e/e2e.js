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

// Issue 16: the device list (Web/Monitor/DevView.aspx) and the device page (Web/Monitor/DeviceDetail.aspx):
// a switch, a wireless controller with one managed AP and a standalone AP, with events, traps and syslog
// entries of the switch, put into the store here.
async function devices(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const stamp = String(Date.now()).slice(-4);
    const device = (name, ip, l1, model, extra) => Object.assign({ DeviceName: name, IP: ip, DevL1Class: l1, Module: model,
        ProductName: l1, Vendor: 'e2e', OID: '1.3.6.1.4.1.99999.' + ip.split('.').pop(), Managed: true, Identified: true,
        IsSupport: true, IsRO: false, RunStatus: 0, PBSN: 'local' }, extra || {});
    const made = seed(
        ['PermDeviceAccess.SaveDevice', device('e2e-sw-' + stamp, '127.0.0.31', 'Switch', 'E2E-SW-24')],
        ['PermDeviceAccess.SaveDevice', device('e2e-wc-' + stamp, '127.0.0.32', 'Wireless Controller', 'E2E-WC-1')],
        ['PermDeviceAccess.SaveDevice', device('e2e-ap-' + stamp, '127.0.0.33', 'AP', 'E2E-AP-M', { Dependency: true })],
        ['PermDeviceAccess.SaveDevice', device('e2e-sa-' + stamp, '127.0.0.34', 'AP', 'E2E-AP-S')]);
    const [sw, ctrl, ap, solo] = made.map(r => r[1]);
    seed(...[sw, ctrl, ap, solo].map(d => ['DevUsrGrpRelationAccess.Save', { DevId: d._id, UsrGrpId: group }]));

    const listed = async () => (await page.$$eval('[id$=GridDev] tr', trs => trs.map(tr => tr.textContent))).join('\n');
    await page.goto(base + '/Web/Monitor/DevView.aspx');
    let rows = await listed();
    check('the device list shows the switch, the controller and both APs',
        [sw, ctrl, ap, solo].every(d => rows.includes(d.DeviceName)), rows);
    await page.goto(base + '/Web/Monitor/DevView.aspx?tabType=mgrAP');
    rows = await listed();
    check('tabType=mgrAP lists only the managed AP', rows.includes(ap.DeviceName) && ![sw, ctrl, solo].some(d => rows.includes(d.DeviceName)), rows);
    await page.goto(base + '/Web/Monitor/DevView.aspx');
    await page.fill('[id$=SearchCtrlDev_TxtSearch]', 'e2e-wc-' + stamp);
    await Promise.all([page.waitForResponse(r => /DevView\.aspx/.test(r.url()) && r.request().method() === 'POST'), page.click('[id$=SearchCtrlDev_LbtnSearch]')]);
    await page.waitForTimeout(500);
    rows = await listed();
    check('a search by name narrows the device list', rows.includes(ctrl.DeviceName) && !rows.includes(sw.DeviceName), rows);

    const [[, evt]] = seed(['EventAccess.Save', { UsrGrpId: group, DeviceId: sw._id, EventLevel: 3, IsRead: false }]);
    const now = { $date: new Date().toISOString() };
    seed(['EventHistoryAccess.Save', { EventID: evt._id, EventStartTime: now, SensorTime: now, EventLevel: 3, DetailInfo: 'e2e critical ' + stamp }]);
    await page.goto(base + '/Web/Monitor/DevView.aspx');
    await Promise.all([page.waitForURL(/DeviceDetail\.aspx/i), page.click('[id$=GridDev] a >> text=' + sw.DeviceName)]).catch(() => {});
    const shown = async (selector) => ((await page.textContent(selector).catch(() => '')) || '').trim();
    await page.waitForSelector('ul.criticalEvents li', { timeout: 15000 }).catch(() => {});
    const overview = [await shown('.deviceTitle'), await shown('.devIP'), await shown('.devModel'), await shown('.devStatus'), await shown('ul.criticalEvents')];
    check('a name opens the device page: its overview shows name, IP, model, status and the critical event',
        overview[0] === sw.DeviceName + '(' + sw.IP + ')' && overview[1] === sw.IP && overview[2] === sw.Module && overview[3] === text('Global_Status_Online')
        && overview[4].includes('e2e critical ' + stamp), page.url() + ' ' + JSON.stringify(overview));

    await page.click('[id$=lbtnGetDeviceInfo]');
    const answered = await page.waitForFunction(t => {
        const label = document.querySelector('#noticeBox [id$=Label9]');
        return label !== null && label.textContent === t;
    }, text('TaskOutcomeStatus_Failed'), { timeout: 20000 }).then(() => true, () => false);
    check('rediscover shows the CoreServer stand-in\'s answer (failed: no device answered)', answered,
        await page.textContent('#noticeBox').catch(() => ''));

    await page.goto(base + '/Web/Monitor/DeviceDetail.aspx?did=');
    check('DeviceDetail.aspx?did= gets the page\'s own no-privilege notice', /Error\.aspx/i.test(page.url())
        && (await page.textContent('body')).includes(text('UserLogin_NoPriv')), page.url());
    const unknown = await page.goto(base + '/Web/Monitor/DeviceDetail.aspx?did=no-such-device');
    check('DeviceDetail.aspx with an unknown id gets the site\'s error page, not a server error', /Error\.aspx/i.test(page.url()) && unknown.status() === 200,
        page.url() + ' ' + unknown.status());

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
        await devices(page);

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
