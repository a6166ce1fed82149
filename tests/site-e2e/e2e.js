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

// ---- Reports (issue 23): Web/Report/ReportGeneratorList.aspx, its wizard and the detail pages ----
// Two switches with CPU, memory and port-traffic samples and syslog entries over the last hour; a report of each kind
// defined through the wizard for both and run now; its detail page read against the samples; one PDF; pause and
// activate; delete; a second report of a taken name refused by CheckReportName.
async function reports(page) {
    const hour = Date.now() - 3600000;
    const at = minutes => ({ $date: hour + minutes * 60000 });
    const devices = [['e2e-sw1', 'e2e-switch-1', '127.0.0.11'], ['e2e-sw2', 'e2e-switch-2', '127.0.0.12']];
    seed(...devices.map(([id, name, ip]) => ['PermDeviceAccess.SaveDevice',
        { _id: id, DeviceName: name, IP: ip, MAC: '00:11:22:33:44:0' + id.slice(-1), Managed: true, ProductName: 'DGS-1210', Firmware: '1.0' + id.slice(-1), SerialNumber: 'SN-' + id, PBSN: 'e2e-probe' }]),
    ...devices.map(([id]) => ['PortInfoAccess.SaveInfo', { DeviceID: id, ifIndex: 1, ifName: 'port1', ifDescr: 'port1' }]),
    ['SensorEntityAccess.SaveSensor', [
        { _t: 'CPULoadPercentSensor', DevId: 'e2e-sw1', ExecTime: at(10), CPULoadPercent: 20 },
        { _t: 'CPULoadPercentSensor', DevId: 'e2e-sw1', ExecTime: at(20), CPULoadPercent: 40 },
        { _t: 'CPULoadPercentSensor', DevId: 'e2e-sw2', ExecTime: at(10), CPULoadPercent: 70 },
        { _t: 'CPULoadPercentSensor', DevId: 'e2e-sw2', ExecTime: at(20), CPULoadPercent: 90 }], 'Sensor_CPULoadPercent'],
    ['SensorEntityAccess.SaveSensor', [
        { _t: 'MemoryFreeRealSensor', DevId: 'e2e-sw1', ExecTime: at(10), MemoryFreeReal: 55 },
        { _t: 'MemoryFreeRealSensor', DevId: 'e2e-sw2', ExecTime: at(10), MemoryFreeReal: 35 }], 'Sensor_MemoryFreeReal'],
    ['SensorEntityAccess.SaveSensor', [
        { _t: 'PortTrafficSensor', DevId: 'e2e-sw1', ExecTime: at(10), ifIndex: 1, ifInOctetsDiff: 1000, ifOutOctetsDiff: 300, ReceivedSpeed: 100, TransmittedSpeed: 30 },
        { _t: 'PortTrafficSensor', DevId: 'e2e-sw1', ExecTime: at(20), ifIndex: 1, ifInOctetsDiff: 2000, ifOutOctetsDiff: 500, ReceivedSpeed: 200, TransmittedSpeed: 50 },
        { _t: 'PortTrafficSensor', DevId: 'e2e-sw2', ExecTime: at(10), ifIndex: 1, ifInOctetsDiff: 7000, ifOutOctetsDiff: 900, ReceivedSpeed: 700, TransmittedSpeed: 90 }], 'Sensor_PortTraffic'],
    ['SyslogSensorAccess.SaveSensors', [
        { _id: 'e2e-log-1', DevId: 'e2e-sw1', ExecTime: at(15), SyslogSeverity: 'Warning', Log: 'e2e port 1 link down' },
        { _id: 'e2e-log-2', DevId: 'e2e-sw2', ExecTime: at(25), SyslogSeverity: 'Error', Log: 'e2e login failed for admin' }]]);

    const url = base + '/Web/Report/ReportGeneratorList.aspx';
    const menu = page.locator('.menu .subMenu a', { hasText: text('Site_Report_title') });
    await page.locator('.menuArea', { has: page.locator('.subMenu a', { hasText: text('Site_Report_title') }) }).hover();
    await Promise.all([page.waitForNavigation(), menu.first().click()]);
    check('the menu leads to the Reports page under Report', page.url() === url, page.url());
    await page.mouse.move(0, 700);
    // The site's postbacks are whole-page ones.
    const post = selector => Promise.all([page.waitForNavigation(), page.click(selector)]);
    const kinds = { WireTraffic: 'lbtnMenuWiredTraffic', Syslog: 'lbtnMenuSyslog', TopN: 'lbtnMenuTopN', Inventory: 'lbtnMenuInventory' };
    async function kind(name) {
        await post('[id$=' + kinds[name] + ']');
        await page.waitForSelector('[id$=' + kinds[name] + '].selectedType');
    }
    async function tab(results) {
        await post(results ? '[id$=LbtnSyslog]' : '[id$=LbtnTrapLog]');
    }
    // The wizard: name, schedule (run once now, or daily), both switches (wired traffic: port 1 of each), confirmation.
    async function define(name, repeat) {
        await post('[id$=LbtnShowReportWizard]');
        await page.waitForSelector('#reportLayer:not(.Hidden) #rptName:not(.Hidden)');
        await page.fill('#reportLayer .reportName', name);
        await page.click('[id$=LbtnOneNext]');
        const step = await Promise.race([page.waitForSelector('#quickTaskInfo:not(.Hidden)').then(() => 2),
            page.waitForSelector('#noticeBox:not(.Hidden)').then(() => 0)]);
        if (step === 0) {
            return (await page.textContent('#noticeBox [id$=Label9]')).trim();
        }
        if (repeat) {
            await page.check('[id$=RTS_RbtnRepeat]');
        }
        await post('[id$=btnNext2]');
        await page.waitForSelector('#selDevs:not(.Hidden)');
        for (const [id, deviceName] of devices) {
            const row = page.locator('#selDevs tr', { hasText: deviceName });
            await row.locator('td:first-child input[type=checkbox]').check();
            if (await row.locator('.portList input').count() > 0) {
                await row.locator('.portList input').first().check();
            }
        }
        await post('[id$=btnNext3]');
        await page.waitForSelector('#taskConfirm:not(.Hidden)');
        await post('[id$=LbtnSubmit]');
        // The answer shows the saved notice and posts back again to reload the list, which comes without it.
        await page.waitForSelector('body:has(#noticeBox.Hidden) [id$=rgList_grvList] tr:has-text("' + name + '")');
        await page.waitForLoadState('load');
        return '';
    }
    async function openResult(name) {
        await tab(true);
        const link = page.locator('[id$=rrList_grvList] tr', { hasText: name }).locator('a.resultView');
        await link.first().waitFor();
        const href = await link.first().getAttribute('href');
        await page.goto(new URL(href, url).toString());
        const body = await page.innerText('body');
        await page.goto(url);
        return { href: href, body: body.replace(/\s+/g, ' ') };
    }

    await kind('WireTraffic');
    await define('e2e wired traffic');
    const wired = await openResult('e2e wired traffic');
    check('a wired-traffic report run now shows each chosen port\'s traffic totals',
        /e2e-switch-1[^]*3000[^]*800[^]*3800/.test(wired.body) && /e2e-switch-2[^]*7000[^]*900[^]*7900/.test(wired.body), wired.body.slice(0, 400));

    await kind('Syslog');
    await define('e2e syslog');
    const syslog = await openResult('e2e syslog');
    check('a syslog report run now shows the switches\' syslog lines',
        syslog.body.includes('e2e port 1 link down') && syslog.body.includes('e2e login failed for admin'), syslog.body.slice(0, 400));

    await kind('TopN');
    await define('e2e top n');
    const topn = await openResult('e2e top n');
    const cpu = topn.body.slice(topn.body.indexOf(text('Report_CpuUtilization')));
    check('a top-N report run now ranks the switches by their average CPU',
        /e2e-switch-2 127\.0\.0\.12 80 e2e-switch-1 127\.0\.0\.11 30/.test(cpu), cpu.slice(0, 300));

    await kind('Inventory');
    await define('e2e inventory');
    const inventory = await openResult('e2e inventory');
    check('an inventory report run now lists both switches\' inventory rows',
        inventory.body.includes('SN-e2e-sw1') && inventory.body.includes('SN-e2e-sw2'), inventory.body.slice(0, 400));

    const pdf = await page.request.get(new URL(topn.href.replace('?id=', '?download=true&id='), url).toString());
    const bytes = await pdf.body();
    const pdfText = execFileSync('pdftotext', ['-', '-'], { input: bytes }).toString();
    check('a result downloads as a PDF holding its figures', bytes.slice(0, 4).toString() === '%PDF' && /e2e-switch-2[^]*80/.test(pdfText),
        bytes.slice(0, 8).toString() + ' ' + pdfText.slice(0, 200));

    // Only a recurrent report can be paused.
    await kind('TopN');
    await define('e2e daily top n', true);
    const row = () => page.locator('[id$=rgList_grvList] tr', { hasText: 'e2e daily top n' });
    page.once('dialog', dialog => dialog.accept());
    await Promise.all([page.waitForNavigation(), row().locator('a.reportChgState').click()]);
    await page.goto(url);
    await kind('TopN');
    const paused = (await row().locator('td.reportState').textContent()).trim();
    await Promise.all([page.waitForNavigation(), row().locator('a.reportChgState').click()]);
    await page.goto(url);
    await kind('TopN');
    const active = (await row().locator('td.reportState').textContent()).trim();
    check('a report paused and activated again keeps each state when the page is opened again',
        paused === text('TaskView_PAUSE') && active === text('TaskView_ACTIVE'), paused + ' / ' + active);

    page.once('dialog', dialog => dialog.accept());
    await Promise.all([page.waitForNavigation(), row().locator('a.reportDel').click()]);
    await page.goto(url);
    await kind('TopN');
    check('a deleted report leaves the list', await row().count() === 0);

    await kind('WireTraffic');
    const refusal = await define('e2e wired traffic').catch(e => e.message);
    check('a second report with a taken name gets the page\'s refusal', refusal === text('Global_ExistNameMsg'), refusal);
    await page.click('#noticeBox').catch(() => {});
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
        await reports(page);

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
