// End-to-end test of the web site through headless Chromium (playwright-core): the admin logs in, is sent on,
// opens System Log from the master page's menu and finds the entry of that log-in, logs out; a wrong password,
// a wrong captcha and an empty field each get the login page's own message.
// Usage: node e2e.js BASE_URL (e.g. http://127.0.0.1:8090). Prints a line per check and "N passed, N failed".
'use strict';
const fs = require('fs');
const path = require('path');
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
            await Promise.all([page.waitForLoadState('load'), menuLink.first().click()]);
        }
        const rows = await page.$$eval('[id$=GridSlog] tr', trs => trs.map(tr => Array.from(tr.cells).map(td => td.textContent.trim())));
        const own = rows.find(cells => cells[2] === 'admin' && cells[3] === 'Login' && new Date(cells[0].replace(' ', 'T')) >= started);
        check('System Log shows the entry of this log-in', /SystemLog\.aspx/i.test(page.url()) && own !== undefined,
            page.url() + ' ' + JSON.stringify(rows.slice(0, 3)));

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
