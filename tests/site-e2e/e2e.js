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

// ---- users: UserPage, UserProfile, License (issue 25) ----
// Admin makes a workspace with a device and a read-only user (an account put into the store: the site has no
// operation that creates one); the wrong inputs get the profile's messages; the user logs in to that workspace
// only, changes name, password, photo and a notification subscription; the licence page refuses a made-up code.
async function users(page) {
    const [[, device], [, account]] = seed(['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-user-dev', IP: '127.0.0.9' }],
        ['UserAccountAccess.Save', { AccountName: 'e2e-user', Pwd: 'pass-1', Activate: false }]);
    const msg = async p => {
        await p.waitForSelector('#pageMsg', { timeout: 30000 }).catch(() => {});
        return ((await p.textContent('#pageMsg').catch(() => null)) || '').trim();
    };

    await page.goto(base + '/Web/Systems/UserPage.aspx');
    await page.click('#newWorkspace');
    await page.fill('#wkName', 'e2e-ws');
    await page.fill('#wkDevs', device._id);
    await page.check('#wkAccounts tr[data-id="' + account._id + '"] .wkUser');
    await page.click('#wkSave');
    const listed = await page.locator('#workspaceItems .wkName', { hasText: 'e2e-ws' }).waitFor().then(() => true, () => false);
    const inDevice = await (await page.request.get(base + '/Web/Systems/UserHandler.ashx?method=getDevWorkspaces&did=' + device._id)).text();
    check('admin creates a workspace holding a device and the user', listed && inDevice === '["e2e-ws"]', inDevice);

    await Promise.all([page.waitForNavigation(), page.click('[id$=GridAccount] a:text-is("e2e-user")')]);
    const right = page.locator('[id$=GridUGroup] tr', { hasText: 'e2e-ws' });
    check('the user has read-only rights in the workspace', await right.locator('input[type=checkbox]').isChecked()
        && await right.locator('[id$=DDListDPriv]').inputValue() === 'RO' && await right.locator('[id$=DDListMPriv]').inputValue() === 'RO');
    await page.fill('[id$=TxtUName]', 'admin');
    await page.click('[id$=personalSave]');
    await page.waitForSelector('#uNameMsg:not(.Hidden)').catch(() => {});
    check('a duplicate user name gets the profile\'s message', await page.isVisible('#uNameMsg') && (await page.textContent('#uNameMsg')) === text('Global_ExistNameMsg'));
    await page.click('[id$=AccountActivation]');
    check('an activation mail to an empty e-mail gets the profile\'s message', await msg(page) === text('UserProfile_EmptyEmail'), page.url() + ' ' + await msg(page));
    for (let i = 0; i < 3 && await page.isVisible('[id$=LBtnActive]'); i++) {
        await page.click('[id$=LBtnActive]');
        await page.waitForSelector('[id$=LBtnActive]', { state: 'detached', timeout: 30000 }).catch(() => {});
    }

    const browser = page.context().browser();
    let context = await browser.newContext();
    let user = await context.newPage();
    user.setDefaultTimeout(60000);
    await logIn(user, 'e2e-user', 'pass-1');
    await user.click('.groupSwitch');
    await user.locator('#workspaceList .groupItem').first().waitFor().catch(() => {});
    const offered = await user.$$eval('#workspaceList .groupItem', items => items.map(i => i.textContent));
    check('the user logs in to that workspace only', (await user.textContent('[id$=LabGroupName]')).trim() === 'e2e-ws' && JSON.stringify(offered) === JSON.stringify([text('UserManagement_NoWK')]),
        user.url() + ' ' + JSON.stringify(offered));
    await Promise.all([user.waitForNavigation(), user.click('[id$=LbtnUser]')]);
    check('the read-only user cannot change his rights', /aspNetDisabled/.test(await user.getAttribute('[id$=accountSave]', 'class'))
        && await user.locator('[id$=DDListDPriv]').first().isDisabled());

    await user.fill('[id$=TxtUName]', 'e2e-user2');
    await Promise.all([user.waitForNavigation(), user.click('[id$=personalSave]')]);
    check('the user changes his name', (await user.textContent('[id$=labelAccountName]')) === 'e2e-user2', await msg(user));

    const png = Buffer.from('iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==', 'base64');
    await user.setInputFiles('#photoFile', { name: 'me.png', mimeType: 'image/png', buffer: png });
    await user.waitForFunction(() => /OutputImage\.ashx\?t=/.test(document.querySelector('[id$=Image2]').src));
    await Promise.all([user.waitForNavigation(), user.click('[id$=photoSave]')]);
    const photoUrl = await user.getAttribute('[id$=Image2]', 'src');
    const photo = await (await user.request.get(new URL(photoUrl, user.url()).toString())).body();
    check('an uploaded photo is returned by OutputImage.ashx', /aid=/.test(photoUrl) && photo.equals(png), photoUrl + ' ' + photo.length);

    await user.click('[id$=btnCreateRule]');
    await user.waitForSelector('#NewRuleLayer:not(.Hidden)', { timeout: 120000 });
    await user.check('[id$=chCritical]');
    await Promise.all([user.waitForNavigation(), user.click('[id$=MultiSensor_SelItems]')]);
    await user.locator('[id$=CkListContent] input').first().check();
    const sensor = await user.locator('[id$=CkListContent] label').first().textContent();
    await Promise.all([user.waitForNavigation(), user.click('[id$=LbtnAddContent]')]);
    await Promise.all([user.waitForNavigation(), user.click('[id$=LbtnRule]')]);
    const rule = user.locator('[id$=gvList] tr', { hasText: sensor });
    check('a notification subscription is added and listed', await msg(user) === text('Subscription_AddMsg') && await rule.count() === 1, await msg(user));
    await Promise.all([user.waitForNavigation(), rule.locator('.ruleOff').click()]);
    check('the subscription is switched off', await msg(user) === text('Subscription_DisableMsg')
        && /offSel\.png/.test(await user.locator('[id$=gvList] tr', { hasText: sensor }).locator('.ruleOff img').getAttribute('src')), await msg(user));

    await user.fill('[id$=TxtOldPwd]', 'pass-1');
    await user.fill('[id$=TxtPwd]', 'pass-2');
    await user.fill('[id$=TxtRepeatPwd]', 'pass-2');
    await Promise.all([user.waitForNavigation(), user.click('[id$=passSave]')]);
    const saved = await msg(user);
    await Promise.all([user.waitForURL(/UserLogin\.aspx/i), user.click('[id$=LbtnLogout]')]).catch(() => {});
    await logIn(user, 'e2e-user2', 'pass-1');
    const oldRefused = /UserLogin\.aspx/i.test(user.url()) && await message(user) === text('UserLogin_UPError');
    await context.close();
    context = await browser.newContext();
    user = await context.newPage();
    await logIn(user, 'e2e-user2', 'pass-2');
    check('a changed password logs in and the old one does not', saved === text('Global_SaveMsg') && oldRefused && !/UserLogin\.aspx/i.test(user.url()), saved + ' ' + user.url());
    await context.close();

    await page.goto(base + '/Web/Systems/License.aspx');
    check('License shows the core\'s edition and capacity', (await page.textContent('[id$=LabCoreVersion]')) === text('License_Free')
        && (await page.textContent('.nodeCapacity')) === '0/0' && await page.isVisible('[id$=GridLicense]'), await page.textContent('.licenseSummary'));
    await page.click('[id$=LbtnAddLcse]');
    await page.setInputFiles('#atvFile', { name: 'activation.txt', mimeType: 'text/plain', buffer: Buffer.from('MADE-UP-CODE-0001') });
    await page.click('#atvOffline');
    await page.waitForSelector('#pageMsg').catch(() => {});
    check('an offline activation with a made-up code is refused', (await msg(page)).startsWith(text('CoreServer_AtvFailed'))
        && (await page.textContent('[id$=LabCoreVersion]')) === text('License_Free'), await msg(page));
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}
// ---- end of users ----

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
        await users(page);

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
