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

// ---- System settings (issue 24): TrapTools.aspx, DiscoverAndProbeSetting.aspx ----
async function systemSettings(page) {
    // Trap tools (TrapTools.aspx, TrapMapControl, TrapMapHandler.ashx): a trap OID map with a binding-variable rule is
    // added, found by search, edited and deleted; an OID that a map has already gets checkOID's refusal.
    async function trapTools(page) {
        // The save closes the dialog and posts back the grid's reload link; the page is opened anew after that.
        const saveTrapMap = async () => {
            const reloaded = page.waitForResponse(r => r.request().method() === 'POST' && (r.request().postData() || '').includes('LbtnReloadGrid'));
            await page.click('#divTrapMap [id$=LbtnSaveTrapMap]');
            await reloaded;
            await page.waitForLoadState('load');
            await page.goto(base + '/Web/Systems/TrapTools.aspx');
        };
        const oid = '1.3.6.1.4.1.99999.' + Date.now() % 100000;
        const grid = () => page.$$eval('[id$=GridTrapMaps] tr', trs => trs.map(tr => Array.from(tr.cells).map(td => td.textContent.trim())));
        const menu = page.locator('.menu a', { hasText: text('Site_TrapMap_title') });
        await page.locator('.menuArea', { has: page.locator('a', { hasText: text('Site_TrapMap_title') }) }).hover();
        await Promise.all([page.waitForNavigation(), menu.first().click()]);
        await Promise.all([page.waitForNavigation(), page.click('[id$=LbtnAddCustom]')]);
        const dialog = page.locator('#divTrapMap');
        await dialog.locator('.trapOID').fill(oid);
        await dialog.locator('[id$=TxtDesc]').fill('e2e trap map');
        await dialog.locator('select[id$=DDListType]').selectOption('BindingVariableOID');
        await dialog.locator('[id$=TxtBindingVaribaleValue]').fill('7');
        await dialog.locator('[id$=TxtBindingVaribaleValueDesc]').fill('link down');
        await Promise.all([page.waitForNavigation(), dialog.locator('.addRule').click()]);
        const ruleShown = await page.locator('#divTrapMap [id$=GridBindingVariable]', { hasText: 'link down' }).count() === 1;
        await saveTrapMap();
        await page.fill('.searchText', oid);
        await Promise.all([page.waitForNavigation(), page.click('.searchBar [id$=LbtnSearch]')]);
        let rows = await grid();
        check('a trap OID map with a binding-variable rule is added and found by search', ruleShown && rows.length === 2 && rows[1][0] === oid
            && rows[1][1] === 'e2e trap map' && rows[1][2] === text('TrapMap_BindingVariableOID'), JSON.stringify(rows));

        await Promise.all([page.waitForNavigation(), page.locator('[id$=GridTrapMaps] tr', { hasText: oid }).locator('.trapMapView').click()]);
        const kept = await page.locator('#divTrapMap [id$=GridBindingVariable]', { hasText: 'link down' }).count() === 1;
        await page.fill('#divTrapMap [id$=TxtDesc]', 'e2e trap map edited');
        await saveTrapMap();
        rows = await grid();
        check('the trap OID map is edited', kept && rows.some(r => r[0] === oid && r[1] === 'e2e trap map edited'), kept + ' ' + JSON.stringify(rows));

        await Promise.all([page.waitForNavigation(), page.click('[id$=LbtnAddCustom]')]);
        await page.locator('#divTrapMap select[id$=DDListType]').selectOption('BindingVariableOID');
        await page.locator('#divTrapMap .trapOID').fill(oid);
        await page.locator('#divTrapMap .trapOID').dispatchEvent('change');
        const refused = await page.locator('#divTrapMap .trapOIDMsg').waitFor({ state: 'visible', timeout: 15000 }).then(() => true, () => false);
        check('an OID that exists already gets checkOID\'s refusal', refused
            && (await page.textContent('#divTrapMap .trapOIDMsg')).trim() === text('Global_ExistNameMsg'));
        await page.click('#divTrapMap [id$=LinkButton2]');

        await Promise.all([page.waitForNavigation(), page.locator('[id$=GridTrapMaps] tr', { hasText: oid }).locator('.trapMapDel').click()]);
        rows = await grid();
        check('the trap OID map is deleted', !rows.some(r => r[0] === oid), JSON.stringify(rows));
        await page.goto(base + '/Web/Systems/SystemLog.aspx');
    }

    // Discovery and probe settings (DiscoverAndProbeSetting.aspx, ProbeHandler.ashx, DiscoverFileUploadHandler.ashx): on
    // the Local Probe a range with a v2c community is saved and shown after a reload, a file of ranges is imported,
    // discover now shows the stand-in's answer; a range whose end is below its start gets the page's message.
    async function discovery(page) {
        const local = () => page.locator('.probeCard[data-pbsn=local]');
        const dialog = page.locator('#DiscoverSetting');
        const setRange = async (from, to) => {
            const parts = dialog.locator('.ipRange input.ipPart');
            for (const [i, v] of [...from.split('.'), ...to.split('.')].entries()) {
                await parts.nth(i).fill(v);
            }
        };
        // The initialiser makes the Local Probe only on a machine with a network card: the check makes it where none is.
        if (seed(['ProbeBaseAccess.GetProbesBySNS', ['local']])[0][0].length === 0) {
            seed(['Helper.CreateLocalProbe', '02:00:00:00:00:24']);
        }
        const menu = page.locator('.menu a', { hasText: text('Site_DiscoverAndProbeSetting_title') });
        await page.locator('.menuArea', { has: page.locator('a', { hasText: text('Site_DiscoverAndProbeSetting_title') }) }).hover();
        await Promise.all([page.waitForNavigation(), menu.first().click()]);
        await Promise.all([page.waitForNavigation(), local().locator('.probeEdit').click()]);
        await dialog.waitFor({ state: 'visible' });
        await setRange('10.9.0.20', '10.9.0.1');
        await dialog.locator('.addPara').click();
        check('a range whose end is below its start gets the page\'s message', await dialog.locator('.ipRangeMsg').isVisible()
            && (await dialog.locator('.ipRangeMsg').textContent()).trim() === text('IPControl_StartIPRangeInvalid'));

        await setRange('10.9.0.1', '10.9.0.20');
        await dialog.locator('[id$=TxtROnly]').fill('e2e-public');
        await dialog.locator('[id$=TxtParaName]').fill('e2e range');
        await Promise.all([page.waitForNavigation(), dialog.locator('.addPara').click()]);
        await dialog.locator('#discFile').setInputFiles({ name: 'ranges.txt', mimeType: 'text/plain', buffer: Buffer.from('10.9.1.1-10.9.1.9,v2,e2e-file,private\n') });
        await Promise.all([page.waitForNavigation(), dialog.locator('.discImport a.button').click()]);
        const imported = await dialog.locator('.discParas tr', { hasText: '10.9.1.1-10.9.1.9' }).count() === 1;
        await Promise.all([page.waitForNavigation(), dialog.locator('.saveDiscSetting').click()]);
        await page.goto(base + '/Web/Systems/DiscoverAndProbeSetting.aspx');
        const rules = await local().locator('.probeRules tr').evaluateAll(trs => trs.map(tr => Array.from(tr.cells).map(td => td.textContent.trim())));
        check('on the Local Probe a range with a v2c community is saved and shown after a reload',
            rules.some(r => r[0] === 'v2c' && r[1] === 'e2e-public' && r[3] === '10.9.0.1-10.9.0.20' && r[4] === 'e2e range'), JSON.stringify(rules));
        check('a file of ranges is imported', imported && rules.some(r => r[1] === 'e2e-file/private' && r[3] === '10.9.1.1-10.9.1.9'), JSON.stringify(rules));

        await local().locator('.probeDiscover').click();
        await page.locator('.probeCard.discAsked').waitFor();
        const answer = (await local().locator('.latelyDiscTime').textContent()).trim();
        check('discover now shows the stand-in\'s answer', answer === text('Global_NullText') || /^\d{4}-\d\d-\d\d \d\d:\d\d$/.test(answer), answer);
        await page.goto(base + '/Web/Systems/SystemLog.aspx');
    }

    await trapTools(page);
    await discovery(page);
}
// ---- end of system settings ----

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
        await systemSettings(page);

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
