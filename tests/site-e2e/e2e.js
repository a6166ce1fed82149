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
// unknown board kind.
async function dashboards(page) {
    await Promise.all([page.waitForURL(/UserLogin\.aspx/i), page.click('[id$=LbtnLogout]')]).catch(() => {});
    await logIn(page, 'admin', 'admin');
    check('after log-in the user lands on the overview', /Web\/Dashboard\/General\.aspx/i.test(page.url()), page.url());
    const [[adminGroup]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const [[, sw], [, ap]] = seed(
        ['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-dash-switch', IP: '127.0.0.1', DevL1Class: 'Switch', RunStatus: 0 }],
        ['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-dash-ap', IP: '127.0.0.1', DevL1Class: 'AP', RunStatus: 1 }]);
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
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// Maintenance: a switch that supports backups and upgrades, with two stored configuration files that
// differ in two lines; backup, file management, comparison, restore and firmware upgrade through the pages.
async function maintenance(page) {
    // The model is one of the initialiser's device library that supports both (the stand-in caches the library).
    const [[, device]] = seed(['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-switch', IP: '127.0.0.1', OID: '1.3.6.1.4.1.32473.1.1',
        MAC: '00:11:22:33:44:22', ProductName: 'E2E Switch', Managed: true, Firmware: '1.0.0' }]);
    const devId = device._id;
    const upload = async (name, text) => {
        const response = await page.request.post(base + '/Web/Maintenance/FileUploadHandler.ashx',
            { multipart: { devId: devId, file: { name: name, mimeType: 'text/plain', buffer: Buffer.from(text) } } });
        return ((await response.text()).match(/fileId:"([^"]*)"/) || [])[1];
    };
    const lid = await upload('e2e-a.cfg', 'hostname sw\ninterface 1\n speed auto\ninterface 2\n vlan 10\nend\n');
    const rid = await upload('e2e-b.cfg', 'hostname sw\ninterface 1\n speed 100\ninterface 2\n vlan 20\nend\n');
    const rows = async grid => page.$$eval(grid + ' tr', trs => trs.map(tr => tr.textContent.replace(/\s+/g, ' ').trim()).filter(t => t));
    const closeMessage = async () => {
        const shown = await page.waitForSelector('.msgBox', { timeout: 10000 }).then(b => b.textContent(), () => '');
        await page.click('.ui-dialog button').catch(() => {});
        return shown;
    };
    const wizardDevice = win => page.locator(win + ' [id$=DevSelector1_GridDevs] tr', { hasText: 'e2e-switch' }).locator('input[type=checkbox]');
    const post = selector => Promise.all([page.waitForNavigation(), page.click(selector)]);

    // A backup task for the switch, listed in the history with the stand-in's answer (no device answered: failed).
    await page.goto(base + '/Web/Maintenance/ConfigManagement.aspx');
    await post('[id$=HCfgBkItem]');
    await wizardDevice('#createBackup').check();
    await page.click('#createBackup [id$=LbtnSelDevNext]');
    await page.fill('#createBackup [id$=TxtTaskName]', 'e2e-backup');
    await post('#createBackup [id$=btnShowConfrim]');
    await post('#createBackup [id$=LbtnSubmit]');
    const created = await closeMessage();
    await page.goto(base + '/Web/Maintenance/ConfigManagement.aspx');
    const backups = (await rows('[id$=dvGrid]')).filter(r => r.includes('e2e-switch') && r.includes(text('Global_BackupRestore_Backup')));
    check('ConfigManagement creates a backup task and lists it with the stand-in\'s answer',
        created === text('Global_CreateMsg') && backups.length === 1 && backups[0].endsWith(text('BackupResult_Failed')), created + ' ' + JSON.stringify(backups));

    // File management: upload, size and MD5, note, download byte for byte, delete; no file chosen gets the page's message.
    const fileText = 'hostname e2e\ninterface 1\n';
    const fileName = 'e2e-upload.cfg';
    const tmpFile = path.join(require('os').tmpdir(), fileName);
    fs.writeFileSync(tmpFile, fileText);
    await page.goto(base + '/Web/Maintenance/FileManagement.aspx');
    await post('[id$=lbtnAdd]');
    await page.click('[id$=LbtnACreateSubmit]');
    await page.waitForFunction(() => document.querySelector('[id$=lblUploadError]').textContent !== '', null, { timeout: 10000 }).catch(() => {});
    check('FileManagement: uploading with no file chosen gets the page\'s message',
        await page.textContent('[id$=lblUploadError]') === text('FirmwareUpgrade__chooseOneFile'), await page.textContent('[id$=lblUploadError]'));
    await page.setInputFiles('#uploadFile', tmpFile);
    await post('[id$=LbtnACreateSubmit]');
    const fileRow = () => page.locator('[id$=gvList] tr', { hasText: fileName }).first();
    const md5 = require('crypto').createHash('md5').update(fileText).digest('hex');
    const shown = await fileRow().count() ? [await fileRow().locator('.fileSize').textContent(), await fileRow().locator('.fileMD5').textContent()] : [];
    check('FileManagement lists an uploaded file with its size and MD5', shown[0] === fileText.length + ' B' && shown[1] === md5, JSON.stringify(shown));
    await Promise.all([page.waitForNavigation(), fileRow().locator('.editFile').click()]);
    await page.fill('#editFileDiv .editNote', 'e2e note');
    await post('[id$=lbtnEditSubmit]');
    await closeMessage();
    check('FileManagement gives a file a note', (await fileRow().locator('.fileNote').textContent()) === 'e2e note');
    const [download] = await Promise.all([page.waitForEvent('download'), fileRow().locator('.downloadFile').click()]);
    const downloaded = fs.readFileSync(await download.path(), 'utf8');
    check('FileManagement downloads the file byte for byte', download.suggestedFilename() === fileName && downloaded === fileText, JSON.stringify(downloaded));
    await fileRow().locator('.deleteFile').click();
    await Promise.all([page.waitForNavigation(), page.click('.ui-dialog button:first-child')]);
    await closeMessage();
    check('FileManagement deletes the file', await fileRow().count() === 0);

    // Comparison: the two stored files, exactly the two differing lines marked; the edited side saved as a third file.
    await page.goto(base + '/Web/Maintenance/ConfigComparison.aspx?devId=' + devId + '&lid=' + lid + '&rid=' + rid);
    await page.waitForFunction(() => document.querySelectorAll('#leftContent .compareLine').length > 0
        && document.querySelectorAll('#rightContent .compareLine').length > 0, null, { timeout: 10000 }).catch(() => {});
    const marked = [await page.$$eval('#leftContent .diffLine', d => d.map(x => x.textContent)),
        await page.$$eval('#rightContent .diffLine', d => d.map(x => x.textContent))];
    check('ConfigComparison marks exactly the two differing lines', JSON.stringify(marked) === JSON.stringify([[' speed auto', ' vlan 10'], [' speed 100', ' vlan 20']]),
        JSON.stringify(marked));
    await page.locator('#rightContent .compareLine').first().evaluate(line => { line.textContent = 'hostname sw-edited'; });
    await page.locator('#rightContent').dispatchEvent('input');
    await post('.rightSide .saveFile');
    await page.fill('[id$=TbNewFilename]', 'e2e-c.cfg');
    await page.click('[id$=LbtnSaveSubmit]');
    await closeMessage();
    await page.click('.leftSide a.button');
    await page.waitForSelector('#chooseFileDiv:not(.Hidden)', { timeout: 10000 }).catch(() => {});
    const files = await page.$$eval('#chooseFileDiv .fileName', f => f.map(x => x.textContent));
    check('ConfigComparison saves the edited side as a third file of the device', files.length === 3 && files.includes('e2e-c.cfg'), JSON.stringify(files));

    // A restore task from one stored file, listed in the history.
    await page.goto(base + '/Web/Maintenance/ConfigComparison.aspx?devId=' + devId + '&lid=' + lid + '&rid=' + rid);
    await post('.leftSide .restoreFile');
    await post('#quickTaskDiv [id$=LbtnSubmit]');
    const restored = await closeMessage();
    await page.goto(base + '/Web/Maintenance/ConfigManagement.aspx');
    const restores = (await rows('[id$=dvGrid]')).filter(r => r.includes('e2e-switch') && r.includes(text('Global_BackupRestore_Restore')));
    check('a restore task from a stored file is created and listed', restored === text('Global_CreateMsg') && restores.length === 1, restored + ' ' + JSON.stringify(restores));

    // Firmware: a file uploaded in the wizard, an upgrade task for the switch, listed in the firmware history.
    const firmware = path.join(require('os').tmpdir(), 'e2e-fw-2.0.bin');
    fs.writeFileSync(firmware, 'FIRMWARE 2.0');
    await page.goto(base + '/Web/Maintenance/FirmwareManagement.aspx');
    await post('[id$=LbtnFWUpgrade]');
    await page.setInputFiles('#firmwareFile', firmware);
    await page.click('#firmwareUpgrade .formRow a.button');
    await page.waitForFunction(() => document.querySelector('#firmwareUpgrade .firmwareFileName').textContent !== '', null, { timeout: 10000 }).catch(() => {});
    await wizardDevice('#firmwareUpgrade').check();
    await page.click('#firmwareUpgrade [id$=LbtnSelDevNext]');
    await page.fill('#firmwareUpgrade [id$=TxtTaskName]', 'e2e-upgrade');
    await post('#firmwareUpgrade [id$=btnShowConfrim]');
    await post('#firmwareUpgrade [id$=LbtnSubmit]');
    const upgraded = await closeMessage();
    await page.goto(base + '/Web/Maintenance/FirmwareManagement.aspx');
    const upgrades = (await rows('[id$=dvGrid]')).filter(r => r.includes('e2e-switch') && r.includes('e2e-fw-2.0.bin'));
    check('FirmwareManagement creates an upgrade task and lists it in the history', upgraded === text('Global_CreateMsg') && upgrades.length === 1,
        upgraded + ' ' + JSON.stringify(upgrades));

    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// Monitor: the topology view on a probe, two switches linked port to port and a third device: the system
// topology drawn, a node's tip, the create wizard around a centre switch, an empty name, rename and reload.
async function topology(page) {
    const [[adminGroup]] = seed(['UserGroupAccess.GetAdminGroupId']);
    seed(['ProbeBaseAccess.SaveProbe', { SN: 'e2e-topo-pb', Name: 'e2e-topo-probe', IP: '127.0.0.1', Active: true, Online: true }]);
    const device = (name, kind) => ['PermDeviceAccess.SaveDevice', { DeviceName: name, IP: '127.0.0.1', DevL1Class: kind, PBSN: 'e2e-topo-pb',
        Managed: true, Identified: true, RunStatus: 1 }];
    const saved = seed(device('e2e-topo-sw1', 'Switch'), device('e2e-topo-sw2', 'Switch'), device('e2e-topo-host', 'Server')).map(r => r[1]);
    const [sw1, sw2] = saved;
    seed(...saved.map(d => ['DevUsrGrpRelationAccess.Save', { DevId: d._id, UsrGrpId: adminGroup }]));
    seed(['PortInfoAccess.SaveInfo', { DeviceID: sw1._id, ifIndex: 1, ifName: 'e2e-ge1' }], ['PortInfoAccess.SaveInfo', { DeviceID: sw2._id, ifIndex: 2, ifName: 'e2e-ge2' }],
        ['NetLinkInfoAccess.SaveOrUpdateNetLinkInfo', { Source: sw1._id, Object: sw2._id, SourcePort: 1, ObjectPort: 2 }],
        ['EventAccess.Save', { _id: '5f00000000000000000e2e19', UsrGrpId: adminGroup, DeviceId: sw1._id, EventLevel: 1, IsRead: false }],
        ['EventHistoryAccess.Save', { EventID: '5f00000000000000000e2e19', EventLevel: 1, SensorTime: { $date: new Date().toISOString() }, DetailInfo: 'e2e-topo-event' }]);
    const closeMessage = async () => {
        const shown = await page.waitForSelector('.msgBox', { timeout: 10000 }).then(b => b.textContent(), () => '');
        await page.click('.ui-dialog button').catch(() => {});
        return shown;
    };
    const nodeNames = async () => page.$$eval('#topoCanvas .topoNodeName', els => els.map(e => e.textContent));
    const node = name => page.locator('#topoCanvas .topoNode', { has: page.locator('.topoNodeName', { hasText: new RegExp('^' + name + '$') }) });

    await page.goto(base + '/Web/Monitor/Monitor_TopoView.aspx');
    await node('e2e-topo-host').waitFor({ timeout: 20000 }).catch(() => {});
    const names = await nodeNames();
    const lines = await page.$$eval('#topoCanvas .topoLine text', els => els.map(e => e.textContent));
    check('the system topology draws the probe, the three devices and the switches\' link',
        ['e2e-topo-probe', 'e2e-topo-sw1', 'e2e-topo-sw2', 'e2e-topo-host'].every(n => names.includes(n))
        && lines.some(l => l.includes('e2e-ge1') && l.includes('e2e-ge2')), JSON.stringify(names) + ' ' + JSON.stringify(lines));

    await Promise.all([page.waitForNavigation(), node('e2e-topo-sw1').click()]);
    await page.waitForSelector('#deviceTip:not(.Hidden)', { timeout: 10000 }).catch(() => {});
    const tip = (await page.textContent('#deviceTip')).replace(/\s+/g, ' ');
    const more = await page.getAttribute('[id$=deviceMoreInfo]', 'onclick').catch(() => '');
    check('a node\'s tip shows its name, IP and events linking EventView', tip.includes('e2e-topo-sw1') && tip.includes('127.0.0.1')
        && await page.locator('[id$=GridEvent] tr').count() > 1 && /EventView\.aspx\?did=/.test(more || ''), tip + ' ' + more);

    await Promise.all([page.waitForNavigation(), page.click('[id$=LbtnTopoCreate]')]);
    await page.click('#chooseCentralSwitch');
    await page.locator('[id$=CentralSwitchSelect_GridSingleDevs] tr', { hasText: 'e2e-topo-sw1' }).locator('input[type=radio]').check();
    await Promise.all([page.waitForNavigation(), page.click('[id$=LbBtnAnalysis]')]);
    const linked = await page.$$eval('[id$=GridLinkedDevices] tr', trs => trs.map(tr => tr.textContent.replace(/\s+/g, ' ')));
    check('the auto-analysis around one switch finds the other', linked.some(r => r.includes('e2e-topo-sw2')), JSON.stringify(linked));

    await Promise.all([page.waitForNavigation(), page.click('[id$=LBtnNext]')]);
    await page.click('[id$=LbtnSaveTopo]');
    check('creating a topology with an empty name gets the page\'s message', (await closeMessage()) === text('Global_fieldRequired'));
    await page.fill('[id$=TxtTopoName]', 'e2e-topo');
    await Promise.all([page.waitForNavigation(), page.click('[id$=LbtnSaveTopo]')]);
    await closeMessage();
    await page.waitForFunction(() => $('#topoCanvas .topoNode').length === 2, null, { timeout: 15000 }).catch(() => {});
    const drawn = await nodeNames();
    check('the wizard creates the topology of the two switches and draws it', drawn.length === 2 && drawn.includes('e2e-topo-sw1')
        && drawn.includes('e2e-topo-sw2') && await page.locator('.cusTopoItem', { hasText: 'e2e-topo' }).count() === 1, JSON.stringify(drawn));

    await page.locator('.cusTopoItem', { hasText: 'e2e-topo' }).locator('.itemAction').click();
    await page.click('[id$=LinkButton4]');
    await page.fill('[id$=TxtName]', 'e2e-topo-renamed');
    await Promise.all([page.waitForNavigation(), page.click('[id$=renameSave]')]);
    await page.reload();
    check('the renamed topology is saved (it is listed after a reload)', await page.locator('.cusTopoItem .topoNameEc', { hasText: /^e2e-topo-renamed$/ }).count() === 1);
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
        await topology(page);
        await dashboards(page);
        await maintenance(page);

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
