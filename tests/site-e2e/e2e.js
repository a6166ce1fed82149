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

// A device of the Local Probe as the collector keeps a managed, identified and supported one; its OID ends in its IP's
// last number.
function managedDevice(name, ip, l1, model, extra) {
    return Object.assign({ DeviceName: name, IP: ip, DevL1Class: l1, Module: model, ProductName: l1, Vendor: 'e2e',
        OID: '1.3.6.1.4.1.99999.' + ip.split('.').pop(), Managed: true, Identified: true, IsSupport: true, IsRO: false, RunStatus: 0, PBSN: 'local' }, extra || {});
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

// A grid's data rows as their cells' texts (the header and empty rows left out).
async function gridRows(page, grid) {
    return page.$$eval(grid + ' tr', trs => trs.slice(1).map(tr => Array.from(tr.cells).map(td => td.textContent.trim()))
        .filter(cells => cells.some(c => c)));
}

// The lines of the CSV that a page's export link downloads.
async function exportedCsv(page, link) {
    const [download] = await Promise.all([page.waitForEvent('download'), page.click(link)]);
    return fs.readFileSync(await download.path(), 'utf8').split(/\r?\n/).filter(line => line.trim());
}

// The script errors a page raises from now on; the function returned stops listening and gives them.
function collectScriptErrors(page) {
    const errors = [];
    const onError = e => errors.push(e.message);
    page.on('pageerror', onError);
    return () => {
        page.off('pageerror', onError);
        return errors;
    };
}

// The Local Probe: the initialiser makes it only on a machine with a network card; a check makes it where none is.
function localProbe() {
    if (seed(['ProbeBaseAccess.GetProbesBySNS', ['local']])[0][0].length === 0) {
        seed(['Helper.CreateLocalProbe', '02:00:00:00:00:24']);
    }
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

// The dashboards: the overview's device-status counts, top-ten CPU and memory lists (readings merged by
// the stand-in), event summary and real-time core chart on data put into the store; the portlets' order
// kept after a reload; RealDash.ashx's refusal of an unknown board kind; Wireless with its widgets.
async function dashboards(page) {
    await Promise.all([page.waitForURL(/UserLogin\.aspx/i), page.click('[id$=LbtnLogout]')]).catch(() => {});
    await logIn(page, 'admin', 'admin');
    check('after log-in the user lands on the overview', /Web\/Dashboard\/General\.aspx/i.test(page.url()), page.url());
    const [[adminGroup]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const [[, sw], [, ap]] = seed(
        ['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-dash-switch', IP: '127.0.0.1', DevL1Class: 'Switch', RunStatus: 0 }],
        ['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-dash-ap', IP: '127.0.0.1', DevL1Class: 'AP', Wireless: true, RunStatus: 1 }]);
    const ago = minutes => ({ $date: new Date(Date.now() - minutes * 60000).toISOString() });
    // The stand-in's half-hour merge (every 10 s in this run) covers the half hour that has ended, which holds the readings
    // of half an hour ago; should a half hour end meanwhile, the next one covers this one's.
    const readings = (kind, field, value) => [30, 0].flatMap(m => [sw, ap].map((d, i) => ({ _t: kind, DevId: d._id, ExecTime: ago(m), [field]: value + i, IsEffective: true })));
    seed(['SensorEntityAccess.SaveSensor', readings('CPULoadPercentSensor', 'CPULoadPercent', 60), 1],
        ['SensorEntityAccess.SaveSensor', readings('MemoryFreeRealSensor', 'MemoryFreeReal', 40), 2],
        ['EventAccess.Save', { UsrGrpId: adminGroup, DeviceId: sw._id, EventLevel: 3, IsRead: false }],
        ['EventAccess.Save', { UsrGrpId: adminGroup, DeviceId: ap._id, EventLevel: 3, IsRead: false }],
        ['EventAccess.Save', { UsrGrpId: adminGroup, DeviceId: ap._id, EventLevel: 2, IsRead: false }]);

    await page.goto(base + '/Web/Dashboard/General.aspx');
    const status = await page.$$eval('[id$=GridDevStatus] tr', trs => trs.map(tr => Array.from(tr.cells).map(td => td.textContent.trim())));
    check('the overview counts the devices by kind and status', status.some(r => r[0] === text('Global_DevL1Class_Switch') && Number(r[1]) >= 1)
        && status.some(r => r[0] === text('Global_DevL1Class_StandaloneAP') && Number(r[2]) >= 1), JSON.stringify(status));
    const top = list => page.$$eval('[id$=' + list + '_GridTopTenCPUOrRam] tr', trs => trs.map(tr => tr.textContent.replace(/\s+/g, ' ')));
    // The page is opened again once a merge period (10 s) has passed: a faster reload leaves the aborted loads of
    // the page before queued behind the session. A merge may fall between the two lists' loads: both are awaited.
    const merged = async () => (await top('DashTopTenCPU')).some(r => r.includes('e2e-dash-ap')) && (await top('DashTopTenRam')).some(r => r.includes('e2e-dash-ap'));
    for (let i = 0; i < 12 && !(await merged()); i++) {
        await page.waitForTimeout(10000);
        await page.goto(base + '/Web/Dashboard/General.aspx');
    }
    const [cpu, ram] = [await top('DashTopTenCPU'), await top('DashTopTenRam')];
    check('the top-ten CPU and memory lists show the devices\' readings once the stand-in has merged them', cpu.some(r => r.includes('e2e-dash-ap') && r.includes('61%'))
        && cpu.some(r => r.includes('e2e-dash-switch') && r.includes('60%')) && ram.some(r => r.includes('e2e-dash-ap') && r.includes('41'))
        && ram.some(r => r.includes('e2e-dash-switch') && r.includes('40')), JSON.stringify(cpu.slice(0, 3).concat(ram.slice(0, 3))));
    const legend = (await page.textContent('#p_evtSmy').catch(() => '')).replace(/\s+/g, ' ');
    check('the event summary counts the events', legend.includes(text('Global_Event_Critical') + ' (2)') && legend.includes(text('Global_Event_Warning') + ' (1)'), legend);
    // Drawn as a pie, each slice with its label and the code's colour; the labels shown on the slices.
    const slices = await page.evaluate(() => {
        const plot = $('#p_evtSmy .chartPlaceholder').data('plot');
        return plot && (plot.getOptions().series.pie || {}).show ? plot.getData().map(s => s.label + ':' + Math.round(s.percent) + '%:' + s.color) : [];
    });
    const labels = await page.$$eval('#p_evtSmy .pieLabel', divs => divs.map(d => d.textContent.trim()));
    check('the event summary portlet is drawn as a pie with its slices\' labels, shown on the slices, and colours', [text('Global_Event_Critical') + ' (2):67%:#',
        text('Global_Event_Warning') + ' (1):33%:#'].every(slice => slices.some(s => s.startsWith(slice)) && labels.includes(slice.split(':').slice(0, 2).join(''))),
        JSON.stringify(slices) + ' ' + JSON.stringify(labels));
    const drawn = await page.waitForFunction(() => Number($('.coreChart_cpu .chartPlaceholder').attr('data-points')) > 0, null, { timeout: 30000 })
        .then(() => true, () => false);
    check('the core machine\'s real-time CPU chart draws points', drawn && await page.locator('.coreChart_cpu canvas').count() > 0);
    // The critical-event list (real time) is refreshed by its timer with events put in after the page opened.
    await page.evaluate(() => { window.e2eSamePage = true; });
    seed(...[1, 2].map(() => ['EventAccess.Save', { UsrGrpId: adminGroup, DeviceId: sw._id, EventLevel: 3, IsRead: false }]));
    const critRows = () => page.$$eval('[id$=DashTopTenCritCount1_GridTopTenCritCount] tr', trs => trs.map(tr => Array.from(tr.cells).map(td => td.textContent.trim()).join('|')));
    const refreshed = await page.waitForFunction(() => $('[id$=DashTopTenCritCount1_GridTopTenCritCount] tr').toArray()
        .some(tr => $(tr).text().includes('e2e-dash-switch') && $(tr).find('td').last().text().trim() === '3'), null, { timeout: 45000 }).then(() => true, () => false);
    check('the real-time critical-event list shows events put in after the page opened, without a reload', refreshed
        && await page.evaluate(() => window.e2eSamePage === true), JSON.stringify(await critRows()));

    await Promise.all([page.waitForResponse(r => /RealDash\.ashx/.test(r.url()) && /saveDashSort/.test(r.request().postData() || '')),
        page.evaluate(() => { $('#left').prepend($('#p_probe')); dashDrapUpdate(); })]);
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

// The Wireless board's own five widgets on a wireless controller with its managed AP, an AP-count reading
// and the client counts per SSID as the collector writes them.
async function wirelessBoard(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const now = { $date: new Date().toISOString() };
    const [[, ctrl], [, ap]] = seed(
        ['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-board-wlc', IP: '127.0.0.81', DevL1Class: 'Wireless Controller', Wireless: true, Managed: true, RunStatus: 0 }],
        ['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-board-ap', IP: '127.0.0.82', DevL1Class: 'AP', Wireless: true, Dependency: true, Managed: true, RunStatus: 0 }]);
    seed(...[ctrl, ap].map(d => ['DevUsrGrpRelationAccess.Save', { DevId: d._id, UsrGrpId: group }]),
        ['APManageRealtionAccess.Save', { APId: ap._id, APMac: '00:00:5e:00:53:82', SwitchId: ctrl._id, DirectlyMng: true, Mnged: true, MngStatus: 'Managed' }],
        ['SensorEntityAccess.SaveSensor', [{ _t: 'WirelessAccessPointsInfoSensor', DevId: ctrl._id, ExecTime: now, TotalAccessPointsCount: 9,
            StandaloneAccessPointsCount: 2, ManagedAccessPointsCount: 3, RogueAccessPointsCount: 4, IsEffective: true }], 8],
        ['Snr_WirelessClientStatic_Info', ...[['e2e-office', 'WPA/WPA2', 'IEEE802.11B/G/N', 5], ['e2e-guest', 'Open', 'IEEE802.11A', 7]].map(([ssid, auth, protocol, count], i) =>
            ({ _id: ctrl._id + '-' + i, DevId: ctrl._id, SSIDIndex: i + 1, Protocol: protocol, AuthMode: auth, SSID: ssid, ClientCount: count, ExecTime: now }))]);

    await page.goto(base + '/Web/Dashboard/Wireless.aspx');
    // A pie's slices as Flot holds them ("label (value)"); the SSID bars as "tick value".
    const plotted = control => page.evaluate(c => {
        const plot = $('[id$=' + c + '_placeholder]').data('plot');
        return !plot ? [] : c.includes('SSID') ? plot.getData()[0].data.map(p => plot.getAxes().xaxis.ticks.find(t => t.v === p[0]).label + ' ' + p[1])
            : plot.getData().map(s => s.label);
    }, control).catch(e => [e.message]);
    const shown = { ssid: await plotted('DashBarCtrlSSID_BarChart'), ap: await plotted('APSmyRT_BaseChartControl1'), auth: await plotted('AuthClientPie_BaseChartControl1'),
        protocol: await plotted('ProtocalPie_BaseChartControl1'),
        relations: await page.$$eval('[id$=GridWlsRelations] tr', trs => trs.map(tr => Array.from(tr.cells).map(td => td.textContent.trim()).join('|'))) };
    check('the Wireless board shows its SSID, AP summary, authentication, relations and protocol widgets on the stored data',
        shown.ssid.includes('e2e-office 5') && shown.ssid.includes('e2e-guest 7')
        && [['StandaloneAP', 2], ['ManagedAP', 3], ['RogueAP', 4]].every(([kind, n]) => shown.ap.includes(text('Global_DevL1Class_' + kind) + ' (' + n + ')'))
        && shown.auth.includes('WPA/WPA2 (5)') && shown.auth.includes('Open (7)') && shown.protocol.includes('11b/g/n (5)') && shown.protocol.includes('11a (7)')
        && shown.relations.some(r => r.startsWith('e2e-board-wlc|127.0.0.81|') && r.includes('|1/1|')), JSON.stringify(shown));
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// Maintenance: a switch that supports backups and upgrades, with two stored configuration files that
// differ in two lines; backup, file management, comparison, restore and firmware upgrade through the pages.
async function maintenance(page) {
    // The model is one of the initialiser's device library that supports both (the stand-in caches the library).
    const [[, device]] = seed(['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-switch', IP: '127.0.0.1', OID: '1.3.6.1.4.1.32473.1.1',
        MAC: '00:11:22:33:44:22', ProductName: 'E2E Switch', Managed: true, Firmware: '1.0.0' }]);
    const devId = device._id;
    const upload = async (name, text, id) => {
        const response = await page.request.post(base + '/Web/Maintenance/FileUploadHandler.ashx',
            { multipart: { devId: id || devId, file: { name: name, mimeType: 'text/plain', buffer: Buffer.from(text) } } });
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
    const wizardDevice = (win, name) => page.locator(win + ' [id$=DevSelector1_GridDevs] tr', { hasText: name || 'e2e-switch' }).locator('input[type=checkbox]');
    const post = selector => Promise.all([page.waitForNavigation(), page.click(selector)]);
    // A task wizard's last steps in its window: the task's name, confirm, submit; the page's message.
    const wizardSubmit = async (win, name) => {
        await page.fill(win + ' [id$=TxtTaskName]', name);
        await post(win + ' [id$=btnShowConfrim]');
        await post(win + ' [id$=LbtnSubmit]');
        return closeMessage();
    };

    // A backup task for the switch, listed in the history with the stand-in's answer (no device answered: failed).
    await page.goto(base + '/Web/Maintenance/ConfigManagement.aspx');
    await post('[id$=HCfgBkItem]');
    await wizardDevice('#createBackup').check();
    await page.click('#createBackup [id$=LbtnSelDevNext]');
    const created = await wizardSubmit('#createBackup', 'e2e-backup');
    await page.goto(base + '/Web/Maintenance/ConfigManagement.aspx');
    const backups = (await rows('[id$=dvGrid]')).filter(r => r.includes('e2e-switch') && r.includes(text('Global_BackupRestore_Backup')));
    check('ConfigManagement creates a backup task and lists it with the stand-in\'s answer',
        created === text('Global_CreateMsg') && backups.length === 1 && backups[0].endsWith(text('BackupResult_Failed')), created + ' ' + JSON.stringify(backups));

    // File management: the devices using a stored file; upload, size, MD5 and note, a new note, download byte for byte,
    // delete; no file chosen gets the page's message.
    await page.goto(base + '/Web/Maintenance/FileManagement.aspx');
    const stored = page.locator('[id$=gvList] tr', { hasText: 'e2e-a.cfg' }).locator('[id$=lblDevices]');
    const count = (await stored.textContent()).trim();
    await Promise.all([page.waitForNavigation(), stored.click()]);
    await page.waitForSelector('#applyDeviceDiv:not(.Hidden)', { timeout: 10000 }).catch(() => {});
    const users = await rows('[id$=gvDevList]');
    check('FileManagement lists the device using a stored file', count === '1' && users.length === 2 && users[1].includes('e2e-switch'), count + ' ' + JSON.stringify(users));
    const fileText = 'hostname e2e\ninterface 1\n';
    const fileName = 'e2e-upload.cfg';
    const tmpFile = path.join(require('os').tmpdir(), fileName);
    fs.writeFileSync(tmpFile, fileText);
    await page.goto(base + '/Web/Maintenance/FileManagement.aspx');
    await post('[id$=lbtnAdd]');
    await page.click('[id$=LbtnACreateSubmit]');
    await page.waitForFunction(() => document.querySelector('[id$=lblUploadError]').textContent !== '', null, { timeout: 30000 }).catch(() => {});
    check('FileManagement: uploading with no file chosen gets the page\'s message',
        await page.textContent('[id$=lblUploadError]') === text('FirmwareUpgrade__chooseOneFile'), await page.textContent('[id$=lblUploadError]'));
    await page.setInputFiles('#uploadFile', tmpFile);
    await page.fill('[id$=TxtFileNote]', 'e2e upload note');
    await post('[id$=LbtnACreateSubmit]');
    const fileRow = () => page.locator('[id$=gvList] tr', { hasText: fileName }).first();
    const md5 = require('crypto').createHash('md5').update(fileText).digest('hex');
    const shown = await fileRow().count() ? await Promise.all(['.fileSize', '.fileMD5', '.fileNote'].map(c => fileRow().locator(c).textContent())) : [];
    check('FileManagement lists an uploaded file with its size, MD5 and the note given', JSON.stringify(shown) === JSON.stringify([fileText.length + ' B', md5, 'e2e upload note']),
        JSON.stringify(shown));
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
        && document.querySelectorAll('#rightContent .compareLine').length > 0, null, { timeout: 30000 }).catch(() => {});
    const marked = [await page.$$eval('#leftContent .diffLine', d => d.map(x => x.textContent)),
        await page.$$eval('#rightContent .diffLine', d => d.map(x => x.textContent))];
    check('ConfigComparison marks exactly the two differing lines', JSON.stringify(marked) === JSON.stringify([[' speed auto', ' vlan 10'], [' speed 100', ' vlan 20']]),
        JSON.stringify(marked) + ' ' + JSON.stringify(await page.$$eval('#leftContent, #rightContent, .msgBox', d => d.map(x => x.textContent))));
    await page.locator('#rightContent .compareLine').first().evaluate(line => { line.textContent = 'hostname sw-edited'; });
    await page.locator('#rightContent').dispatchEvent('input');
    await post('.rightSide .saveFile');
    await page.click('[id$=LbtnSaveSubmit]');
    const unnamed = await closeMessage();
    check('ConfigComparison: saving with no file name gets the page\'s message', unnamed === text('FirmwareUpgrade__chooseOneFile'), unnamed);
    await page.fill('[id$=TbNewFilename]', 'e2e-c.cfg');
    await page.fill('[id$=TbNewFileDesc]', 'e2e compared');
    await page.click('[id$=LbtnSaveSubmit]');
    const savedMsg = await closeMessage();
    await page.click('.leftSide a.button');
    await page.waitForSelector('#chooseFileDiv:not(.Hidden)', { timeout: 10000 }).catch(() => {});
    const files = await page.$$eval('#chooseFileDiv .fileName', f => f.map(x => x.textContent));
    check('ConfigComparison saves the edited side as a third file of the device and says so', savedMsg === text('Global_SaveMsg')
        && files.length === 3 && files.includes('e2e-c.cfg'), savedMsg + ' ' + JSON.stringify(files));
    const described = (await gridRows(page, '#chooseFileDiv')).find(cells => cells[0] === 'e2e-c.cfg');
    check('ConfigComparison\'s saved file shows the description given', described && described[4] === 'e2e compared', JSON.stringify(described));

    // The restore wizard: going on with no device chosen gets its message, and its device list stays; a device ticked
    // then (one of the same model with a stored file) gets its restore task, listed in the history.
    const [[, restoreDev]] = seed(['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-restored', IP: '127.0.0.2', OID: '1.3.6.1.4.1.32473.1.1',
        MAC: '00:11:22:33:44:23', ProductName: 'E2E Switch', Managed: true, Firmware: '1.0.0' }]);
    await upload('e2e-r.cfg', 'hostname r\nend\n', restoreDev._id);
    await page.goto(base + '/Web/Maintenance/ConfigManagement.aspx');
    await post('[id$=HCfgReItem]');
    await post('#createRestore [id$=LbtnSelDevNext]');
    const unchosen = await closeMessage();
    check('the restore wizard\'s Next with no device chosen gets its message and keeps its device list',
        unchosen === text('UCConfigRestore_chooseDeviceMsg') && await wizardDevice('#createRestore').count() === 1, unchosen);
    await wizardDevice('#createRestore', 'e2e-restored').check();
    await post('#createRestore [id$=LbtnSelDevNext]');
    await page.locator('#restoreFiles a', { hasText: text('Global_Wizard_Next') }).click();
    const wizardMade = await wizardSubmit('#createRestore', 'e2e-restore');
    await page.goto(base + '/Web/Maintenance/ConfigManagement.aspx');
    const wizardRestores = (await rows('[id$=dvGrid]')).filter(r => r.includes('e2e-restored') && r.includes(text('Global_BackupRestore_Restore')));
    check('after its message the restore wizard creates the restore task for the device ticked then, listed in the history',
        wizardMade === text('Global_CreateMsg') && wizardRestores.length === 1, wizardMade + ' ' + JSON.stringify(wizardRestores));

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
    await page.waitForFunction(() => document.querySelector('#firmwareUpgrade .firmwareFileName').textContent !== '', null, { timeout: 30000 }).catch(() => {});
    await wizardDevice('#firmwareUpgrade').check();
    await page.click('#firmwareUpgrade [id$=LbtnSelDevNext]');
    const upgraded = await wizardSubmit('#firmwareUpgrade', 'e2e-upgrade');
    await page.goto(base + '/Web/Maintenance/FirmwareManagement.aspx');
    const upgrades = (await rows('[id$=dvGrid]')).filter(r => r.includes('e2e-switch') && r.includes('e2e-fw-2.0.bin'));
    check('FirmwareManagement creates an upgrade task and lists it in the history', upgraded === text('Global_CreateMsg') && upgrades.length === 1,
        upgraded + ' ' + JSON.stringify(upgrades));

    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// ---- System settings: TrapTools.aspx, DiscoverAndProbeSetting.aspx ----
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
        // Trap tools opened after a dialog left open on a Maintenance page (the backup wizard).
        await page.goto(base + '/Web/Maintenance/ConfigManagement.aspx');
        await Promise.all([page.waitForNavigation(), page.click('[id$=HCfgBkItem]')]);
        const scriptErrors = collectScriptErrors(page);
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
        const errors = scriptErrors();
        check('Trap tools, opened after a Maintenance page\'s dialog, adds an OID rule with no script error', ruleShown && errors.length === 0, errors.join(' | '));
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
        localProbe();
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

// The customised boards (Customized.aspx through CustomizedDash.ashx): a board is created, a ping widget
// for one device is added, renamed and deleted; two widgets keep the order they are dragged into; the board is
// renamed; a second board with an empty name or its name is refused; the board is deleted; System Log lists its
// creation and exports the message.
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
    const entry = page.locator('#dashList a', { hasText: 'e2e-board' });
    await entry.dispatchEvent('click');
    await entry.dispatchEvent('click');
    await widget.first().waitFor({ timeout: 15000 }).catch(() => {});
    await page.waitForTimeout(2000);
    check('the board chosen twice in a row shows its widget once', await widget.count() === 1, String(await widget.count()));

    await widget.locator('.wdgRename').click();
    await widget.locator('.wdgNameText').fill('e2e-ping-2');
    await widget.locator('.wdgSave').click();
    const renamed = await page.waitForFunction(() => $('.cusDashboard .widget .wdgName:visible').text() === 'e2e-ping-2', null, { timeout: 15000 }).then(() => true, () => false);
    await page.reload();
    check('the widget is renamed', renamed && await page.locator('.cusDashboard .widget .wdgName', { hasText: 'e2e-ping-2' }).waitFor({ timeout: 15000 }).then(() => true, () => false));
    await page.locator('.cusDashboard .widget .wdgDelete').click();
    const deleted = await page.waitForFunction(() => $('.cusDashboard .widget').length === 0 && !$('#noWidget').hasClass('Hidden'), null, { timeout: 15000 }).then(() => true, () => false);
    check('the widget is deleted', deleted);

    // Two widgets put into the board (in no column yet: the page shows them on the right); the second dragged above
    // the first stays there after a reload.
    const dashId = await page.evaluate(() => currentDashId());
    seed(...['e2e-order-1', 'e2e-order-2'].map(name => ['WidgetAccess.Save', { DashId: dashId, Name: name, DataKind: 0, DevId: dev._id }]));
    await page.reload();
    await page.locator('#right .widget').nth(1).waitFor();
    const sorted = page.waitForResponse(r => (r.request().postData() || '').includes('saveWdgSort'));
    await page.evaluate(() => { $('#right').prepend($('#right .widget').last()); $('#right').sortable('option', 'update')(); });
    await sorted;
    await page.reload();
    await page.locator('#right .widget').nth(1).waitFor();
    const order = await page.$$eval('#right .widget .wdgName', names => names.map(n => n.textContent));
    check('the widgets keep the order they are dragged into after a reload', order.join() === 'e2e-order-2,e2e-order-1', order.join());

    // A CPU widget on its device's half-hour readings, over a day, as chart and as table.
    seed(['WidgetAccess.Save', { DashId: dashId, Name: 'e2e-cpu', DataKind: 1, DevId: dev._id }],
        ['Snr_CPULoadPercent_HalfHour', ...[90, 60].map((m, i) => ({ _id: 'e2e-cpu-' + i, DevId: dev._id, ExecTime: { $date: new Date(Date.now() - m * 60000).toISOString() },
            CPULoadPercentAvg: 40 + i, MergeMode: 0 }))]);
    await page.reload();
    const cpuWidget = page.locator('.cusDashboard .widget', { hasText: 'e2e-cpu' });
    const points = await cpuWidget.locator('.chartPlaceholder[data-points="2"]').waitFor({ timeout: 15000 }).then(() => true, () => false);
    await cpuWidget.locator('.wdgStyle').selectOption('Table');
    await cpuWidget.locator('.wdgBody table').waitFor({ timeout: 15000 }).catch(() => {});
    const cpuRows = await cpuWidget.locator('.wdgBody td:nth-child(2)').allTextContents();
    check('a CPU widget shows its device\'s readings of the day as chart and as table', points && cpuRows.join() === '40,41',
        (await cpuWidget.locator('.wdgBody').textContent()) + ' ' + JSON.stringify(cpuRows));

    await page.click('[id$=LinkBtnRenameGroup]');
    await page.fill('[id$=TxtUpdName]', 'e2e-board-2');
    await page.click('#renameDash .saveBtn');
    const boardRenamed = await page.waitForFunction(() => $('#boardName').text() === 'e2e-board-2', null, { timeout: 15000 }).then(() => true, () => false);
    check('the board is renamed', boardRenamed, await page.textContent('#boardName'));

    await page.click('[id$=DashboardAction_LinkButton1]');
    await page.click('#dashActionLayer [id$=LBtnNewBoard]');
    await page.click('#createDash .saveBtn');
    const dialogMsg = t => page.waitForFunction(t => $('#createDash .dialogMsg').text() === t, t, { timeout: 15000 }).then(() => true, () => false);
    const required = await dialogMsg(text('Global_fieldRequired'));
    await page.fill('[id$=TxtBoardName]', 'e2e-board-2');
    await page.click('#createDash .saveBtn');
    const refusal = await dialogMsg(text('Global_ExistNameMsg'));
    check('a board with an empty or an existing name gets the page\'s refusal', required && refusal, required + ' ' + await page.textContent('#createDash .dialogMsg'));
    await page.click('#createDash [id$=LinkButton2]');

    await page.click('[id$=LinkBtnDelGroup]');
    const boardDeleted = await page.waitForFunction(() => !$('#noBoard').hasClass('Hidden') && $('#dashList li').length === 0, null, { timeout: 15000 }).then(() => true, () => false);
    check('the board is deleted', boardDeleted);

    // System Log: the board's creation under its action's text; the CSV's Message column as the page shows it.
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
    const logged = (await gridRows(page, '[id$=GridSlog]')).find(cells => cells[1] === text('LogSource_Dashboard') && cells[4] === 'e2e-board');
    const csv = logged ? await exportedCsv(page, '[id$=ExportToCsv1_LbtnExport]') : [];
    check('System Log shows the board\'s creation as Create and its CSV holds the message', logged !== undefined && logged[3] === 'Create'
        && logged[5] === 'Create e2e-board' && csv.some(line => line.endsWith(',' + logged[5])), JSON.stringify(logged) + ' ' + JSON.stringify(csv.slice(0, 3)));
}

// ---- users: UserPage, UserProfile, License ----
// Admin makes a workspace with a device and a read-only user (an account put into the store: the site has no
// operation that creates one); the wrong inputs get the profile's messages; the user logs in to that workspace
// only, changes name, password, photo and a notification subscription; the licence page refuses a made-up code.
// The workspaces keep the order they are dragged into.
async function users(page) {
    const [[, device], [, account]] = seed(['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-user-dev', IP: '127.0.0.9' }],
        ['UserAccountAccess.Save', { AccountName: 'e2e-user', Pwd: 'pass-1', Activate: false }]);
    const msg = async p => {
        await p.waitForSelector('#pageMsg', { timeout: 30000 }).catch(() => {});
        return ((await p.textContent('#pageMsg').catch(() => null)) || '').trim();
    };

    // The page's own list load is awaited first, so that it cannot draw the list again over the sorted one.
    const loaded = page.waitForResponse(r => (r.request().postData() || '').includes('getAllWorkspaces'));
    await page.goto(base + '/Web/Systems/UserPage.aspx');
    await loaded;
    await page.click('#newWorkspace');
    await page.fill('#wkName', 'e2e-ws');
    await page.fill('#wkDevs', device._id);
    await page.check('#wkAccounts tr[data-id="' + account._id + '"] .wkUser');
    await page.click('#wkSave');
    const listed = await page.locator('#workspaceItems .wkName', { hasText: 'e2e-ws' }).waitFor().then(() => true, () => false);
    const inDevice = await (await page.request.get(base + '/Web/Systems/UserHandler.ashx?method=getDevWorkspaces&did=' + device._id)).text();
    check('admin creates a workspace holding a device and the user', listed && inDevice === '["e2e-ws"]', inDevice);

    const workspaces = () => page.$$eval('#workspaceItems .wkName', names => names.map(n => n.textContent).join());
    const sorted = page.waitForResponse(r => (r.request().postData() || '').includes('saveWorkspaceSort'));
    await page.evaluate(() => { const list = $('#workspaceItems'); list.append(list.children().get().reverse()); list.sortable('option', 'update')(); });
    await sorted;
    const reversed = await workspaces();
    await page.reload();
    await page.locator('#workspaceItems .wkName', { hasText: 'e2e-ws' }).waitFor();
    check('the workspaces keep the order they are dragged into after a reload', await workspaces() === reversed && reversed.split(',').length > 1,
        reversed + ' / ' + await workspaces());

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
    const passCheck = async pwd => (await (await page.request.post(base + '/Web/Systems/UserHandler.ashx',
        { form: { method: 'ckPass', fieldId: 'TxtOldPwd', fieldValue: pwd, accountId: account._id } })).json()).jsonValidateReturn[2];
    check('the password check passes the current password only', await passCheck('pass-2') === 'true' && await passCheck('pass-1') === '');
    await context.close();

    await page.goto(base + '/Web/Systems/License.aspx');
    check('License shows the core\'s edition and capacity', (await page.textContent('[id$=LabCoreVersion]')) === text('License_Free')
        && /\/0$/.test((await page.textContent('.nodeCapacity')).trim()) && await page.isVisible('[id$=GridLicense]'), await page.textContent('.licenseSummary'));
    await page.click('[id$=LbtnAddLcse]');
    await page.setInputFiles('#atvFile', { name: 'activation.txt', mimeType: 'text/plain', buffer: Buffer.from('MADE-UP-CODE-0001') });
    await page.click('#atvOffline');
    await page.waitForSelector('#pageMsg').catch(() => {});
    check('an offline activation with a made-up code is refused', (await msg(page)).startsWith(text('CoreServer_AtvFailed'))
        && (await page.textContent('[id$=LabCoreVersion]')) === text('License_Free'), await msg(page));
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// The sensor profile wizard's Finish saves, then the page posts back the reload link of its list (the device page's: of its
// Sensors tab).
async function finishSensorWizard(page) {
    const reloaded = page.waitForResponse(r => r.request().method() === 'POST' && /lbtnReload(List|Res)/.test(r.request().postData() || ''));
    await page.click('#divSensorSettingEdit [id$=lbtnNext]');
    await reloaded;
    await page.waitForLoadState('load');
}

// ---- Sensor settings: SensorSettings.aspx, SensorSettingHandler.ashx ----
// A CPU event profile with a critical threshold is created and applied to a switch, edited (the new threshold shows
// when reopened) and deleted; an empty name and a second profile of the same name are refused; trap and syslog
// profiles with their rules are created, applied and edited.
async function sensorSettings(page) {
    const [[adminGroup]] = seed(['UserGroupAccess.GetAdminGroupId']);
    // A model of the initialiser's device library that has the CPU sensor.
    const [[, sw]] = seed(['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-cpu-switch', IP: '127.0.0.1', OID: '1.3.6.1.4.1.32473.1.1',
        ProductName: 'E2E Switch', Managed: true, Identified: true }]);
    seed(['DevUsrGrpRelationAccess.Save', { DevId: sw._id, UsrGrpId: adminGroup }]);
    let url = base + '/Web/Systems/SensorSettings.aspx?SensorType=Sensor_CPULoadPercent';
    const name = 'e2e cpu ' + Date.now() % 100000;
    const dialog = page.locator('#divSensorSettingEdit');
    const post = async selector => Promise.all([page.waitForNavigation(), page.click(selector)]);
    const critical = () => dialog.locator('tr.eventLevel').first();
    const finish = async () => {
        await finishSensorWizard(page);
        await page.goto(url);
    };
    const row = () => page.locator('[id$=gvList] tr', { hasText: name });
    const rowCells = async () => (await row().count()) ? row().first().locator('td').allInnerTexts() : [];

    await page.goto(url);
    await post('[id$=btnCreateProfile]');
    await dialog.locator('.sensorName').fill(name);
    await post('#divSensorSettingEdit [id$=lbtnNext]');
    await critical().locator('.levelStatus input').check();
    await critical().locator('.levelValue').fill('85');
    await post('#divSensorSettingEdit [id$=lbtnNext]');
    await dialog.locator('[id$=SelectorGrid] input[type=checkbox][value="' + sw._id + '"]').check();
    await finish();
    let cells = await rowCells();
    check('a CPU event profile with a critical threshold is created and applied to the switch', cells.map(c => c.trim()).includes('1'), JSON.stringify(cells));

    const reopen = async () => {
        await post('[id$=gvList] tr:has-text("' + name + '") .profileEdit');
        await post('#divSensorSettingEdit [id$=lbtnNext]');
        return critical().locator('.levelValue').inputValue();
    };
    const before = await reopen();
    await critical().locator('.levelValue').fill('90');
    await post('#divSensorSettingEdit [id$=lbtnNext]');
    await finish();
    const after = await reopen();
    check('the profile is edited: its new threshold shows when reopened', before === '85' && after === '90', before + ' ' + after);
    await page.goto(url);

    await post('[id$=btnCreateProfile]');
    await dialog.locator('.sensorName').fill('   ');
    await page.click('#divSensorSettingEdit [id$=lbtnNext]');
    const required = await page.waitForFunction(t => $('#noticeBox [id$=Label4]:visible').text() === t, text('Global_fieldRequired'), { timeout: 15000 })
        .then(() => true, () => false);
    await dialog.locator('.sensorName').fill(name);
    await page.click('#divSensorSettingEdit [id$=lbtnNext]');
    const refusal = dialog.locator('.sensorNameMsg');
    await refusal.waitFor();
    check('a profile with an empty or an existing name gets the page\'s refusal', required && (await refusal.innerText()).trim() === text('Global_ExistNameMsg')
        && await dialog.locator('.sensorName').isVisible(), required + ' ' + await refusal.innerText());
    await page.evaluate(() => subWindowHide());

    page.once('dialog', d => d.accept());
    await post('[id$=gvList] tr:has-text("' + name + '") .profileDel');
    await page.goto(url);
    check('the profile is deleted', await row().count() === 0);

    // Trap and syslog profiles: each created with a rule (a keyword for syslog) and applied to the switch, then
    // edited to a second rule; their rows count both rules and the switch.
    const addRule = {
        Sensor_Trap: async n => {
            await dialog.locator('[id$=ddlGenericType]').selectOption(String(n));
            await post('#divSensorSettingEdit [id$=EventSettingTrap_btnAdd]');
        },
        Sensor_Syslog: async n => {
            await dialog.locator('[id$=CblSeverity] input').first().check();
            await dialog.locator('[id$=TxtKeyword]').fill('e2e-keyword-' + n);
            await post('#divSensorSettingEdit [id$=BtnAdd]');
        }
    };
    const listed = [];
    for (const type of Object.keys(addRule)) {
        url = base + '/Web/Systems/SensorSettings.aspx?SensorType=' + type;
        await page.goto(url);
        await post('[id$=btnCreateProfile]');
        await dialog.locator('.sensorName').fill(name);
        await post('#divSensorSettingEdit [id$=lbtnNext]');
        await addRule[type](0);
        await post('#divSensorSettingEdit [id$=lbtnNext]');
        await dialog.locator('[id$=SelectorGrid] input[type=checkbox][value="' + sw._id + '"]').check();
        await finish();
        await post('[id$=gvList] tr:has-text("' + name + '") .profileEdit');
        await post('#divSensorSettingEdit [id$=lbtnNext]');
        await addRule[type](1);
        await post('#divSensorSettingEdit [id$=lbtnNext]');
        await finish();
        listed.push((await rowCells()).map(c => c.trim()).slice(-3, -1).join());
    }
    check('trap and syslog profiles are created with a rule, applied to the switch and edited to two rules', listed.join(' ') === '2,1 2,1',
        JSON.stringify(listed));
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// The wizard's client checks and rule steps. A trap rule with a binding variable (V2c) is saved with an empty
// OID and shown again, its repeat refused; a custom SNMP text sensor takes a keyword rule; a CPU threshold that is no
// number stops its step; a port traffic profile is saved with the ticked port of a switch, after Finish with the switch
// and no port was stopped.
async function sensorRules(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const stamp = String(Date.now()).slice(-4);
    const [[, sw]] = seed(['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-rules-' + stamp, IP: '127.0.0.1', OID: '1.3.6.1.4.1.32473.1.1',
        ProductName: 'E2E Switch', Managed: true, Identified: true }]);
    seed(['DevUsrGrpRelationAccess.Save', { DevId: sw._id, UsrGrpId: group }],
        ...[1, 2].map(n => ['PortInfoAccess.SaveInfo', { DeviceID: sw._id, ifIndex: n, ifName: 'e2e-rules-port-' + n, ifOperStatus: 1 }]));
    const dialog = page.locator('#divSensorSettingEdit');
    const post = selector => Promise.all([page.waitForNavigation(), page.click(selector)]);
    const next = '#divSensorSettingEdit [id$=lbtnNext]', add = '#divSensorSettingEdit [id$=EventSettingTrap_btnAdd]';
    const step = async () => (await dialog.locator('.wizardStepTitle').innerText()).trim();
    const rules = async () => (await gridRows(page, '#divSensorSettingEdit [id$=gvRule]')).map(r => r.slice(0, -1).join('|'));
    const create = async (type, name) => {
        await page.goto(base + '/Web/Systems/SensorSettings.aspx?SensorType=' + type);
        await post('[id$=btnCreateProfile]');
        await dialog.locator('.sensorName').fill(name);
        await post(next);
    };
    const profileId = name => seed(['EventProfileAccess.GetAllEventProfiles'])[0][0].find(p => p.Name === name)._id;

    const trap = 'e2e trap rule ' + stamp;
    await create('Sensor_Trap', trap);
    await post('#divSensorSettingEdit [id$=rblVersion] label:text-is("V2c/V3")');
    const binding = async () => {
        await page.click('#divSensorSettingEdit [id$=lbtnBindingVariable]');
        await dialog.locator('.bindingName').fill('ifDescr');
        await dialog.locator('.bindingVariable .keyword').fill('port 3');
    };
    await binding();
    await post(add);
    await binding();
    await page.click(add);
    const refused = await dialog.locator('tr.repeatRule').count() === 1 && (await rules()).length === 1;
    await post(next);
    await finishSensorWizard(page);
    await page.goto(base + '/Web/Systems/SensorSettings.aspx?SensorType=Sensor_Trap');
    await post('[id$=gvList] tr:has-text("' + trap + '") .profileEdit');
    await post(next);
    const shown = await rules();
    await post(next);
    await finishSensorWizard(page);
    const [[[stored]]] = seed(['EventSettingTrapAccess.GetEventSettings', profileId(trap)]);
    check('a trap rule with a binding variable is saved, shown again and saved unchanged; the same rule again is refused',
        refused && shown.join() === 'Critical||[ifDescr,"port 3"]|' + text('SensorSetting_Fullmatch')
        && JSON.stringify(stored.RuleList.map(r => [r.MatchTrapOID, r.MatchBindingVariable])) === '[["","[ifDescr,\\"port 3\\"]"]]',
        refused + ' ' + JSON.stringify(shown) + ' ' + JSON.stringify(stored.RuleList));

    await create('Sensor_SNMP', 'e2e text sensor ' + stamp);
    await dialog.locator('.sensorPara').fill('sysDescr');
    await dialog.locator('[id$=txtOid]').fill('1.3.6.1.2.1.1.1.0');
    await post('#divSensorSettingEdit [id$=rbtnValueType] label:text-is("String")');
    await post(next);
    await dialog.locator('.keyword').first().fill('e2e-up');
    await post(add);
    const textRules = await rules();
    await post(next);
    check('a custom text sensor\'s rule takes the keyword added and the wizard goes on', textRules.join() === 'Critical|[e2e-up]|' + text('SensorSetting_Fullmatch')
        && (await step()).startsWith('4.'), JSON.stringify(textRules) + ' ' + await step());

    await create('Sensor_CPULoadPercent', 'e2e threshold ' + stamp);
    const critical = dialog.locator('tr.eventLevel').first();
    await critical.locator('.levelStatus input').check();
    await critical.locator('.levelValue').fill('ninety');
    await page.click(next);
    await page.waitForTimeout(1000);
    check('a threshold that is not a number stops the rule step', (await step()).startsWith('2.')
        && !await critical.locator('.levelValue').evaluate(input => input.validity.valid), await step());

    // A port traffic profile with a critical threshold, at its devices step.
    const trafficProfile = async name => {
        await create('Sensor_PortTraffic', name);
        await critical.locator('.levelStatus input').check();
        await critical.locator('.levelValue').fill('90');
        await post(next);
    };
    // The devices and ports a profile is saved with; the text of the switch's port button.
    const savedPorts = name => JSON.stringify(seed(['DevSorPolRelationAccess.GetRelatonsByProfileId', profileId(name), group])[0][0]
        .map(r => [r.DeviceID, r.PortIndex]));
    const portButton = async () => (await row.locator('.dropDownBtn').innerText()).trim();
    const traffic = 'e2e port traffic ' + stamp;
    await trafficProfile(traffic);
    const row = dialog.locator('[id$=SelectorGrid] tr', { hasText: 'e2e-rules-' + stamp });
    await row.locator('td:first-child input[type=checkbox]').check();
    await page.click(next);
    const noPort = await page.waitForFunction(t => $('#noticeBox [id$=Label4]:visible').text() === t, text('SensorSetting_selectSPortMsg'), { timeout: 15000 })
        .then(() => true, () => false);
    await row.locator('.dropDownBtn').click();
    await row.locator('.portList label:text-is("e2e-rules-port-2")').click();
    const button = await portButton();
    await finishSensorWizard(page);
    const relations = savedPorts(traffic);
    check('a port traffic profile is saved with the switch\'s ticked port, after Finish without a port was stopped', noPort
        && button === 'e2e-rules-p...' && relations === JSON.stringify([[sw._id, [2]]]), noPort + ' ' + button + ' ' + relations);

    // The port list opens from its button and its All box ticks every port, with which the profile is saved.
    const allPorts = 'e2e all ports ' + stamp;
    await trafficProfile(allPorts);
    await row.locator('td:first-child input[type=checkbox]').check();
    const closed = !await row.locator('.portList').isVisible();
    await row.locator('.dropDownBtn').click();
    await row.locator('.ddlCheckBoxList input[id$=all1]').check();
    const allButton = await portButton();
    await finishSensorWizard(page);
    const allRelations = savedPorts(allPorts);
    check('the port list opens from its button; its All box ticks every port, and the profile is saved with them', closed
        && allButton === 'All,e2e-rul...' && allRelations === JSON.stringify([[sw._id, [1, 2]]]), closed + ' ' + allButton + ' ' + allRelations);

    // V1 trap rules take the binding variables given and only the OID typed for them; a rule repeated after
    // the profile is reopened is refused; at fifty rules the add area takes no more, and after a delete it does again.
    const v1 = 'e2e v1 trap ' + stamp;
    const reopen = async (type, name, steps) => {
        await page.goto(base + '/Web/Systems/SensorSettings.aspx?SensorType=' + type);
        await post('[id$=gvList] tr:has-text("' + name + '") .profileEdit');
        for (let n = 0; n < steps; n++) {
            await post(next);
        }
    };
    const bindV1 = async value => {
        const shown = await dialog.locator('[id$=lbtnBindingVariable]').isVisible();
        await page.click('#divSensorSettingEdit [id$=lbtnBindingVariable]');
        await dialog.locator('.bindingName').fill('sysName');
        await dialog.locator('.bindingVariable .keyword').fill(value);
        return shown;
    };
    await create('Sensor_Trap', v1);
    await dialog.locator('[id$=ddlGenericType]').selectOption('6');
    await dialog.locator('[id$=txtTrapOIDv1]').fill('1.3.6.1.4.1.32473.7');
    await post(add);
    const bindingShown = await bindV1('e2e');
    await post(add);
    await post(next);
    await finishSensorWizard(page);
    const [[[setting]]] = seed(['EventSettingTrapAccess.GetEventSettings', profileId(v1)]);
    const v1Rules = setting.RuleList.map(r => [r.GenericType, r.MatchTrapOID, r.MatchBindingVariable]);
    check('a V1 coldStart rule is saved with the binding variable given', bindingShown && setting.Version === 0
        && JSON.stringify(v1Rules[1]) === JSON.stringify([0, '', '[sysName,"e2e"]']), bindingShown + ' ' + JSON.stringify(setting));
    check('a V1 rule added after an enterpriseSpecific one is saved without that rule\'s OID',
        JSON.stringify(v1Rules.map(r => r[1])) === JSON.stringify(['1.3.6.1.4.1.32473.7', '']), JSON.stringify(v1Rules));

    setting.RuleList = setting.RuleList.concat(Array.from({ length: 47 }, (x, n) => Object.assign({}, setting.RuleList[0], { MatchTrapOID: '1.3.6.1.4.1.32473.8.' + n })));
    seed(['EventSettingTrapAccess.UpdateAsync', setting]);
    await reopen('Sensor_Trap', v1, 1);
    await bindV1('e2e');
    await page.click(add);
    const repeated = await dialog.locator('tr.repeatRule').count() === 1 && (await rules()).length === 49;
    check('a V1 rule repeated after the profile is reopened is refused', repeated, JSON.stringify((await rules()).slice(0, 2)));

    const taking = async () => page.locator(add).evaluate(a => getComputedStyle(a).pointerEvents !== 'none');
    await dialog.locator('.bindingVariable .keyword').fill('e2e-50');
    await post(add);
    const full = [(await rules()).length, await taking()];
    await post('#divSensorSettingEdit [id$=gvRule] tr:nth-child(2) [id$=ibtnDelete]');
    check('at fifty rules the rule step takes no more, and takes them again once one is deleted',
        full.join() === '50,false' && (await rules()).length === 49 && await taking(), full.join());

    // A text sensor's keyword holding HTML's special characters is kept as typed through two saves; Add with
    // no keyword asks for one until it is typed.
    const keyword = 'e2e keyword ' + stamp;
    await create('Sensor_SNMP', keyword);
    await dialog.locator('.sensorPara').fill('sysLocation');
    await dialog.locator('[id$=txtOid]').fill('1.3.6.1.2.1.1.6.0');
    await post('#divSensorSettingEdit [id$=rbtnValueType] label:text-is("String")');
    await post(next);
    await page.click(add);
    await page.waitForTimeout(500);
    const asked = await dialog.locator('.keyword').first().evaluate(input => input.required && !input.validity.valid);
    await dialog.locator('.keyword').first().fill('R&D "lab"');
    await post(add);
    for (const steps of [0, 2]) {
        if (steps) {
            await reopen('Sensor_SNMP', keyword, steps);
        }
        await post(next);
        await post(next);
        await finishSensorWizard(page);
    }
    await reopen('Sensor_SNMP', keyword, 2);
    const kept = await rules();
    check('a text sensor\'s keyword R&D "lab" is kept as typed through two saves; Add without a keyword asks for one',
        asked && kept.join() === 'Critical|[R&D "lab"]|' + text('SensorSetting_Fullmatch'), asked + ' ' + JSON.stringify(kept));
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
    const rowsOf = grid => gridRows(page, grid);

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
    await Promise.all([page.waitForNavigation(), page.click('#advanceSearch [id$=DevEventCtrl_LbtnClear]')]);
    rows = await rowsOf('[id$=GridDevEvt]');
    check('Clear lists the events of every level again', events.every(e => rows.some(cells => cells.includes(e.detail)))
        && await page.inputValue('[id$=DDlistEvt]') === 'All', JSON.stringify(rows.slice(0, 8)));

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
    const csv = await exportedCsv(page, '[id$=DevEventCtrl_ExportToCsv1_LbtnExport]');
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
    const behind = await rowsOf('[id$=GridDevEvt]');
    check('the event list behind the detail dialog still lists its events', behind.length === rows.length
        && rows.every(cells => behind.some(b => b.includes(cells[6]))), JSON.stringify(behind.slice(0, 3)));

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
    await page.click('.listBar a:has-text("' + text('Global_AdvancedSearch') + '")');
    await page.fill('[id$=SyslogCtrl_TxtFTime]', 'not-a-date');
    await page.fill('[id$=SyslogCtrl_TxtTTime]', '2030-01-01');
    await Promise.all([page.waitForNavigation(), page.click('[id$=SyslogCtrl_LbtnSearch]')]);
    rows = await rowsOf('[id$=GridSyslog]');
    check('an unreadable date leaves the time out of the syslog\'s advanced search', rows.filter(cells => /^e2e-syslog/.test(cells[4])).length === 4,
        page.url() + ' ' + JSON.stringify(rows.slice(0, 5)));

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

    // PingTools on a store without the Local Probe (taken out, then put back): its disabled list with the placeholder.
    const [[probes]] = seed(['ProbeBaseAccess.GetProbesBySNS', ['local']]);
    seed(...probes.map(p => ['ProbeBaseAccess.UpdateProbe', Object.assign({}, p, { SN: 'e2e-away', Active: false })]));
    await page.goto(base + '/Web/Monitor/PingTools.aspx');
    const noProbe = await page.$eval('[id$=DDListProbe]', list => [list.classList.contains('aspNetDisabled'), ...Array.from(list.options).map(o => o.text)]).catch(e => [e.message]);
    seed(...probes.map(p => ['ProbeBaseAccess.UpdateProbe', p]));
    check('PingTools without a probe shows its title and its disabled list with the placeholder', await page.title() === text('Site_PingTools_title')
        && noProbe.join() === 'true,No probe exists', page.url() + ' ' + JSON.stringify(noProbe));

    // PingTools through the Local Probe as the initialiser makes it (the stand-in reports it online): the stand-in's
    // answer (no device answered: every reply timed out); a malformed IP.
    localProbe();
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

// Monitor: the topology view on a probe, two switches linked port to port and a third device: the system
// topology drawn, a node's tip, the create wizard around a centre switch (Analysis first with none chosen), an empty
// name, the description kept as typed, rename and reload.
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

    await node('e2e-topo-host').waitFor({ timeout: 20000 }).catch(() => {});
    // Other checks' devices may lie over the line's label: the click goes to the line itself.
    await Promise.all([page.waitForNavigation(), page.locator('#topoCanvas .topoLine', { hasText: 'e2e-ge1' }).dispatchEvent('click')]);
    await page.waitForSelector('#lineTip:not(.Hidden)', { timeout: 10000 }).catch(() => {});
    const ends = await page.$$eval('#lineTip .tipTable tr', trs => trs.slice(1).map(tr => Array.from(tr.cells).map(td => td.textContent.trim())));
    check('a link\'s tip shows the two switches with their ports', JSON.stringify(ends.map(r => [r[0], r[1], r[3]]))
        === JSON.stringify([['e2e-topo-sw1', '127.0.0.1', 'e2e-ge1'], ['e2e-topo-sw2', '127.0.0.1', 'e2e-ge2']]), JSON.stringify(ends));
    // A click elsewhere closes the tip.
    await page.locator('#topoCanvas').dispatchEvent('click');

    await Promise.all([page.waitForNavigation(), page.click('[id$=LbtnTopoCreate]')]);
    const centre = page.locator('[id$=CentralSwitchSelect_GridSingleDevs] tr', { hasText: 'e2e-topo-sw1' });
    await Promise.all([page.waitForNavigation(), page.click('[id$=LbBtnAnalysis]')]);
    check('Analysis with no centre switch chosen gets its message and keeps the centre-switch list',
        await page.isVisible('#chooseCentralSwitchS1 .required') && await centre.count() === 1, await page.textContent('#chooseCentralSwitchS1'));
    await page.click('#chooseCentralSwitch');
    const chooser = (await centre.locator('td').allTextContents()).map(t => t.trim());
    await centre.locator('input[type=radio]').check();
    await Promise.all([page.waitForNavigation(), page.click('[id$=LbBtnAnalysis]')]);
    const linked = await page.$$eval('[id$=GridLinkedDevices] tr', trs => trs.map(tr => tr.textContent.replace(/\s+/g, ' ')));
    check('the switch chooser shows name and IP under their headings; the auto-analysis around one switch finds the other',
        chooser[1] === 'e2e-topo-sw1' && chooser[2] === '127.0.0.1' && linked.some(r => r.includes('e2e-topo-sw2')), JSON.stringify(chooser) + JSON.stringify(linked));

    await Promise.all([page.waitForNavigation(), page.click('[id$=LBtnNext]')]);
    await page.click('[id$=LbtnSaveTopo]');
    check('creating a topology with an empty name gets the page\'s message', (await closeMessage()) === text('Global_fieldRequired'));
    await page.fill('[id$=TxtTopoName]', 'e2e-topo');
    await page.click('[id$=TxtTopoDec]');
    await page.keyboard.type('e2e topology');
    await Promise.all([page.waitForNavigation(), page.click('[id$=LbtnSaveTopo]')]);
    const made = await closeMessage();
    await page.waitForFunction(() => $('#topoCanvas .topoNode').length === 2, null, { timeout: 15000 }).catch(() => {});
    const drawn = await nodeNames();
    check('the wizard creates the topology of the two switches, says so and draws it', made === text('Global_CreateMsg') && drawn.length === 2
        && drawn.includes('e2e-topo-sw1') && drawn.includes('e2e-topo-sw2') && await page.locator('.cusTopoItem', { hasText: 'e2e-topo' }).count() === 1,
        made + ' ' + JSON.stringify(drawn));
    const topo = seed(['TopoCanvasAccess.GetTopoOfUsrGrpId', adminGroup])[0][0].find(t => t.Name === 'e2e-topo');
    check('the wizard stores the topology\'s description exactly as typed', topo && topo.Description === 'e2e topology', JSON.stringify(topo && topo.Description));

    await page.locator('.cusTopoItem', { hasText: 'e2e-topo' }).locator('.itemAction').click();
    await page.click('[id$=LinkButton4]');
    await page.fill('[id$=TxtName]', 'e2e-topo-renamed');
    await Promise.all([page.waitForNavigation(), page.click('[id$=renameSave]')]);
    await page.reload();
    check('the renamed topology is saved (it is listed after a reload)', await page.locator('.cusTopoItem .topoNameEc', { hasText: /^e2e-topo-renamed$/ }).count() === 1);

    // The system tree's root and a device each open their view, under their name.
    const opened = [];
    for (const item of [text('Topoview_SysTopoRoot'), 'e2e-topo-sw1']) {
        await Promise.all([page.waitForNavigation(), page.locator('.sysTopoTree a', { hasText: new RegExp('^' + item + '$') }).click()]);
        opened.push(/Monitor_TopoView\.aspx/.test(page.url()) ? await page.textContent('[id$=topoChartTitle]') : page.url());
    }
    check('the system tree\'s root and a device each open their view under their name', JSON.stringify(opened)
        === JSON.stringify([text('Topoview_SysTopoRoot'), 'e2e-topo-sw1']), JSON.stringify(opened));
    // The device's view is its own part: itself, the switch its link reaches and that link.
    await page.waitForFunction(() => $('#topoCanvas .topoNode').length === 2, null, { timeout: 15000 }).catch(() => {});
    const part = (await nodeNames()).sort();
    const partLines = await page.$$eval('#topoCanvas .topoLine text', els => els.map(e => e.textContent));
    check('a device of the system tree draws itself, the switch its link reaches and that link', JSON.stringify(part) === JSON.stringify(['e2e-topo-sw1', 'e2e-topo-sw2'])
        && partLines.length === 1 && partLines[0].includes('e2e-ge1'), JSON.stringify(part) + ' ' + JSON.stringify(partLines));
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// Panel view (Monitor/PanelView.aspx): two switches of a model that supports the panel view, each with an up and a
// down port, linked port 1 to port 1; a panel view with two racks, both switches in a rack, the rack order kept,
// the port tip's link, the event-level setting, and an empty name refused by the page.
async function panelViews(page) {
    const [[adminGroup]] = seed(['UserGroupAccess.GetAdminGroupId']);
    // A model of the device library that supports the panel view.
    const model = { OID: '1.3.6.1.4.1.32473.20.1', DevL1Class: 'Switch', Module: 'E2E Panel Switch', SupportPanel: true };
    seed(['DeviceIdentifyAccess.Save', model]);
    const [[, sw1], [, sw2]] = seed(
        ['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-pv-sw1', IP: '127.0.0.1', OID: model.OID, DevL1Class: 'Switch', Managed: true, RunStatus: 0 }],
        ['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-pv-sw2', IP: '127.0.0.1', OID: model.OID, DevL1Class: 'Switch', Managed: true, RunStatus: 0 }]);
    for (const dev of [sw1, sw2]) {
        seed(['DevUsrGrpRelationAccess.Save', { DevId: dev._id, UsrGrpId: adminGroup }],
            ['PortInfoAccess.SaveInfo', { DeviceID: dev._id, ifIndex: 1, ifName: 'port1', ifAdminStatus: 1, ifOperStatus: 1 }],
            ['PortInfoAccess.SaveInfo', { DeviceID: dev._id, ifIndex: 2, ifName: 'port2', ifAdminStatus: 1, ifOperStatus: 2 }]);
    }
    seed(['NetLinkInfoAccess.SaveOrUpdateNetLinkInfo', { Source: sw1._id, SourcePort: 1, Object: sw2._id, ObjectPort: 1 }]);
    const post = selector => Promise.all([page.waitForNavigation(), page.click(selector)]);

    // The page's notice after a command (ShowMsg) is closed.
    const notice = () => page.click('.ui-dialog-buttonpane button', { timeout: 5000 }).catch(() => {});
    await page.goto(base + '/Web/Monitor/PanelView.aspx');
    const panels = await page.locator('.pvItem').count();
    await page.click('[id$=LbtnShowPVCreate]');
    await page.click('[id$=LbtnCreatePV]');
    const refused = await page.$eval('[id$=TxtPVName]', input => input.validity.valueMissing && input.validationMessage !== '');
    check('a panel view with an empty name gets the page\'s message and is not created', refused && await page.locator('.pvItem').count() === panels);
    await page.fill('[id$=TxtPVName]', 'e2e-panel');
    await post('[id$=LbtnCreatePV]');
    await notice();
    check('a new panel view is created and shown', (await page.textContent('#panelName')) === 'e2e-panel'
        && await page.locator('.pvItem', { hasText: 'e2e-panel' }).count() === panels + 1, await page.textContent('#panelName'));

    await post('[id$=LbtnAddRack]');
    await notice();
    await post('[id$=LbtnAddRack]');
    await notice();
    await post('#rackList .rack >> nth=0 >> .addDevLink');
    for (const name of ['e2e-pv-sw1', 'e2e-pv-sw2']) {
        await page.locator('#devList [id$=DevSelAdd_GridDevs] tr', { hasText: name }).locator('input[type=checkbox]').check();
    }
    await post('[id$=LbtnAddDevs]');
    await notice();
    const shown = await page.$$eval('#rackList .rack', racks => racks.map(r => Array.from(r.querySelectorAll('.panelDev'))
        .map(d => d.querySelectorAll('.portUp').length + '/' + d.querySelectorAll('.portDown').length)));
    check('a rack holds both switches, each with an up and a down port shown differently', JSON.stringify(shown) === '[["1/1","1/1"],[]]', JSON.stringify(shown));

    const before = await page.$$eval('#rackList .rack', racks => racks.map(r => r.getAttribute('data-rid')));
    await Promise.all([page.waitForResponse(r => /saveRackSort/.test(r.url())), page.evaluate(() => {
        const racks = $('#rackList .rack');
        racks.eq(1).insertBefore(racks.eq(0));
        saveRackSort();
    })]);
    await page.goto(base + '/Web/Monitor/PanelView.aspx');
    const after = await page.$$eval('#rackList .rack', racks => racks.map(r => r.getAttribute('data-rid')));
    check('the racks\' new order is kept after a reload', after.length === 2 && after[0] === before[1] && after[1] === before[0], JSON.stringify(after));

    await page.waitForLoadState('networkidle');
    await page.locator('#rackList .panelDev').first().locator('.portUp').hover();
    const tip = page.locator('.portInfo .portLink', { hasText: 'e2e-pv-sw' }).first();
    const linked = await tip.waitFor({ timeout: 30000 }).then(() => true, () => false);
    check('a port\'s tip shows its link to the other switch', linked && (await tip.textContent()).includes(text('PanelView_connectToPort')),
        await tip.textContent().catch(() => ''));

    await page.click('[id$=LbtnToShowEvent]');
    // The levels are listed critical, warning, info.
    await page.uncheck('[id$=CkboxEvtList] input >> nth=2');
    await post('[id$=LbtnChangeEvt]');
    await page.goto(base + '/Web/Monitor/PanelView.aspx');
    const levels = await page.$$eval('[id$=CkboxEvtList] input', boxes => boxes.map(b => b.checked).join(','));
    check('the event-colour setting is saved', levels === 'true,true,false', levels);

    // A panel view created while the list is searched for another name is listed and shown.
    await page.fill('[id$=SearchCtrlPv_TxtSearch]', 'e2e-panel');
    await post('[id$=SearchCtrlPv_LbtnSearch]');
    await page.click('[id$=LbtnShowPVCreate]');
    await page.fill('[id$=TxtPVName]', 'zz-panel');
    await post('[id$=LbtnCreatePV]');
    await notice();
    check('a panel view created while the list is searched is listed and shown', (await page.textContent('#panelName').catch(() => '')) === 'zz-panel'
        && await page.locator('.pvItem', { hasText: 'zz-panel' }).count() === 1, await page.textContent('#panelName').catch(() => page.url()));
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// The device list (Web/Monitor/DevView.aspx) and the device page (Web/Monitor/DeviceDetail.aspx):
// a switch, a wireless controller with one managed AP and a standalone AP, with events, traps and syslog
// entries of the switch, put into the store here.
async function devices(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const stamp = String(Date.now()).slice(-4);
    const made = seed(
        ['PermDeviceAccess.SaveDevice', managedDevice('e2e-sw-' + stamp, '127.0.0.31', 'Switch', 'E2E-SW-24')],
        ['PermDeviceAccess.SaveDevice', managedDevice('e2e-wc-' + stamp, '127.0.0.32', 'Wireless Controller', 'E2E-WC-1')],
        ['PermDeviceAccess.SaveDevice', managedDevice('e2e-ap-' + stamp, '127.0.0.33', 'AP', 'E2E-AP-M', { Dependency: true })],
        ['PermDeviceAccess.SaveDevice', managedDevice('e2e-sa-' + stamp, '127.0.0.34', 'AP', 'E2E-AP-S')]);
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
    await Promise.all([page.waitForNavigation(), page.click('[id$=SearchCtrlDev_LbtnSearch]')]);
    rows = await listed();
    check('a search by name narrows the device list', rows.includes(ctrl.DeviceName) && !rows.includes(sw.DeviceName), rows);

    const [[, evt]] = seed(['EventAccess.Save', { UsrGrpId: group, DeviceId: sw._id, EventLevel: 3, IsRead: false }]);
    const now = { $date: new Date().toISOString() };
    seed(['EventHistoryAccess.Save', { EventID: evt._id, EventStartTime: now, SensorTime: now, EventLevel: 3, DetailInfo: 'e2e critical ' + stamp }]);
    await page.goto(base + '/Web/Monitor/DevView.aspx');
    await Promise.all([page.waitForURL(/DeviceDetail\.aspx/i), page.click('[id$=GridDev] a >> text=' + sw.DeviceName)]).catch(() => {});
    const shown = async (selector) => ((await page.textContent(selector).catch(() => '')) || '').trim();
    await page.waitForLoadState('networkidle');
    await page.waitForSelector('ul.criticalEvents li').catch(() => {});
    const overview = [await shown('.deviceTitle'), await shown('.devIP'), await shown('.devModel'), await shown('.devStatus'), await shown('ul.criticalEvents')];
    check('a name opens the device page: its overview shows name, IP, model, status and the critical event',
        overview[0] === sw.DeviceName + '(' + sw.IP + ')' && overview[1] === sw.IP && overview[2] === sw.Module && overview[3] === text('Global_Status_Online')
        && overview[4].includes('e2e critical ' + stamp), page.url() + ' ' + JSON.stringify(overview));

    await page.click('[id$=lbtnGetDeviceInfo]');
    const answered = await failedTaskShown(page);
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

// ---- Maintenance: Resources (CLI scripts, the task wizards) and Task management ----
// Two switches of the seeded model (Switch-28), which the check lets take script and profile tasks.
// The stand-in reads the model library once: the model takes these task kinds before any block runs (called
// first in the main sequence).
const taskModelOid = '1.3.6.1.4.1.32473.1.1';
function tasksModel() {
    const [[identify]] = seed(['DeviceIdentifyAccess.GetDeviceIdentifyByOid', taskModelOid]);
    identify.Tasks = (identify.Tasks || []).concat([21, 14]); // ScriptConfig, ProfileConfig
    seed(['DeviceIdentifyAccess.Update', identify]);
    // Two configuration-profile modules of the model (taskSchedules): the module list (the seeded
    // "ProfileModuleManaged" template) and each module's editor (a ConfigHtml template naming
    // template/html/<name>.htm) related to the model; the stand-in also reads these once.
    const modules = [['SystemConfiguration', 'System configuration'], ['SNMPTrapConfiguration', 'SNMP trap configuration']];
    seed(['TemplateAccess.SaveTemplate', { _id: '5b0000000000000000000003', Name: 'Profile modules', Category: 8, Label: 'ProfileModuleManaged', Version: '1.0', Common: true,
        Content: '<Profiles>' + modules.map(([label, name]) => '<Profile ProfileNameValue="' + label + '" ProfileNameText="' + name + '" Description="' + name
            + ' of the device"><DeviceTypes><DeviceType oid="' + taskModelOid + '" /></DeviceTypes></Profile>').join('') + '</Profiles>' }]);
    for (const [label] of modules) {
        const [[, editor]] = seed(['TemplateAccess.SaveTemplate', { Name: label, Category: 5, Label: label, Version: '1.0', Content: '', Common: false }]);
        seed(['ModuleTemplateRelationAccess.SaveRelation', { DevOID: taskModelOid, TemplateId: editor._id }]);
    }
}

// Two switches of the task model, named <prefix>1 and <prefix>2, put into the store.
function taskSwitches(prefix) {
    return [1, 2].map(n => seed(['PermDeviceAccess.SaveDevice', { DeviceName: prefix + n, IP: '127.0.0.1', OID: taskModelOid,
        ProductName: 'Switch-28', Managed: true, Identified: true }])[0][1]);
}

// The device page's notice box shows the stand-in's answer to a device task: failed, no device answered.
function failedTaskShown(page) {
    return page.waitForFunction(t => {
        const label = document.querySelector('#noticeBox [id$=Label9]');
        return label !== null && label.textContent === t;
    }, text('TaskOutcomeStatus_Failed'), { timeout: 20000 }).then(() => true, () => false);
}

// Resources' task wizard: ticks the devices in its device step (control DevScript or DevProfile) and goes on.
async function taskWizardDevices(page, selector, devs) {
    for (const dev of devs) {
        await page.locator('#taskLayer [id$=' + selector + '_GridDevs] tr', { hasText: dev.DeviceName }).locator('input[type=checkbox]').check();
    }
    await page.click('#taskLayer [id$=LbtnSelDevNext]');
}

// Resources' task wizard: its confirm and submit steps; the page's message.
async function taskWizardSubmit(page) {
    await Promise.all([page.waitForNavigation(), page.click('#taskLayer [id$=LbtnShowConfirm]')]);
    await page.waitForSelector('#taskLayer:not(.Hidden) #taskConfirm:not(.Hidden)');
    await Promise.all([page.waitForNavigation(), page.click('#taskLayer [id$=LbtnSubmit]')]);
    return taskMessage(page);
}

// The page's message (ShowMsg), closed once read.
async function taskMessage(page) {
    const shown = await page.waitForSelector('.msgBox', { timeout: 15000 }).then(b => b.textContent(), () => '');
    await page.click('.ui-dialog button').catch(() => {});
    return shown;
}

// TaskManagement's next execute time of a task (the grid's ninth column).
function taskNextRun(page, name) {
    return page.locator('[id$=GridPeriodTask] tr', { hasText: name }).locator('td').nth(8).textContent().then(t => t.trim(), () => '');
}

// A task as the collector keeps it (a one-time configuration backup; state 0 Active, 1 Pause) on the devices given.
function seededTask(name, group, state, devIds) {
    const [[id]] = seed(['Helper.GetMongoId']);
    seed(['Tsk_TaskInfo', { _id: id, TaskName: name, CreateTime: { $date: new Date().toISOString() }, State: state, TaskEffect: 1, Kind: 4, UsrGrpId: group }],
        ...devIds.map(devId => ['DevTaskRelationAccess.SaveRelation', { TaskID: id, DeviceID: devId }]));
    return id;
}

async function tasks(page) {
    const devs = taskSwitches('e2e-task-switch-');
    const post = selector => Promise.all([page.waitForNavigation(), page.click(selector)]);
    const message = () => taskMessage(page);
    const scriptItem = name => page.locator('.scriptItem', { hasText: new RegExp('^\\s*' + name + '\\s*$') });

    // A CLI script: an empty name gets the page's message; created, its commands edited, deleted.
    await page.goto(base + '/Web/Maintenance/Resource.aspx');
    await post('[id$=LbtnTabScript]');
    await page.click('[id$=LbtnShowNewScript]');
    await page.fill('#newScript textarea', 'show version');
    await page.click('[id$=LbtnSaveNewScript]');
    const refused = await message();
    check('Resources: a script with an empty name gets the page\'s message', refused === text('ValidateRequired'), refused);
    await page.fill('#newScript [id$=TxtSName]', 'e2e-script');
    await post('[id$=LbtnSaveNewScript]');
    const created = await message();
    check('Resources: a CLI script is created', created === text('Global_CreateMsg') && await scriptItem('e2e-script').count() === 1, created);
    await Promise.all([page.waitForNavigation(), scriptItem('e2e-script').click()]);
    // Edited in place: a line typed after the stored one.
    await page.click('[id$=LbtnEdit]');
    await page.click('[id$=TxtAreaEditScript]');
    await page.keyboard.press('Control+End');
    await page.keyboard.type('\nshow running-config');
    await post('[id$=LinkButton14]');
    await page.goto(base + '/Web/Maintenance/Resource.aspx');
    await post('[id$=LbtnTabScript]');
    await Promise.all([page.waitForNavigation(), scriptItem('e2e-script').click()]);
    const edited = await page.inputValue('[id$=TxtAreaEditScript]');
    check('Resources: the script\'s edited commands come back as typed', edited === 'show version\nshow running-config', JSON.stringify(edited));
    await page.click('[id$=LbtnShowNewScript]');
    await page.fill('#newScript [id$=TxtSName]', 'e2e-script-gone');
    await page.fill('#newScript textarea', 'show clock');
    await post('[id$=LbtnSaveNewScript]');
    await message();
    await Promise.all([page.waitForNavigation(), scriptItem('e2e-script-gone').click()]);
    await post('[id$=LinkBtnDel]');
    check('Resources: a CLI script is deleted', await scriptItem('e2e-script-gone').count() === 0 && await scriptItem('e2e-script').count() === 1);

    // The script wizard: a task on the switches, run now or once at a set time ('yyyy-MM-dd HH:mm').
    const scriptTask = async (name, switches, at) => {
        await Promise.all([page.waitForNavigation(), scriptItem('e2e-script').click()]);
        await post('[id$=LbtnCreateScriptTask]');
        await page.waitForSelector('#taskLayer:not(.Hidden) #selDevs:not(.Hidden)');
        // Other checks' devices fill the selector's pages: its search shows the two switches.
        await page.fill('#taskLayer [id$=DevScript_SearchCtrlDevs_TxtSearch]', 'e2e-task-switch');
        await post('#taskLayer [id$=DevScript_SearchCtrlDevs_LbtnSearch]');
        await page.waitForSelector('#taskLayer:not(.Hidden) #selDevs:not(.Hidden)');
        await taskWizardDevices(page, 'DevScript', switches);
        await page.fill('#scriptUser', 'admin');
        await page.fill('#scriptPwd', 'admin');
        await page.click('#taskLayer [id$=LbtnSetAttrNext]');
        await page.fill('#taskLayer [id$=TxtTaskName]', name);
        if (at) {
            await page.check('#taskLayer [id$=RbtnSpecificTime]');
            await page.fill('#taskLayer [id$=txtTime]', at);
        }
        return taskWizardSubmit(page);
    };
    const taskMade = await scriptTask('e2e-script-task', devs);
    check('Resources: the script wizard makes a task on the two switches', taskMade === text('Global_CreateMsg'), taskMade);
    const onceAt = (new Date().getFullYear() + 1) + '-01-02 03:04';
    await scriptTask('e2e-once-task', devs.slice(1), onceAt);

    // Task management lists it with its devices; its run's per-device results carry the stand-in's answer.
    await page.goto(base + '/Web/Maintenance/TaskManagement.aspx');
    const taskRow = name => page.locator('[id$=GridPeriodTask] tr', { hasText: name });
    const listed = await taskRow('e2e-script-task').count();
    check('TaskManagement lists the script task', listed === 1 && (await taskRow('e2e-script-task').locator('.taskDevs').textContent()).trim() === '2');
    const once = await taskNextRun(page, 'e2e-once-task');
    check('TaskManagement shows a one-time task\'s set time as its next execute time', once === onceAt, once);
    await Promise.all([page.waitForNavigation(), taskRow('e2e-script-task').locator('.taskDevs').click()]);
    await page.waitForSelector('#applyDeviceDiv:not(.Hidden)');
    const taskDevs = await page.$$eval('[id$=gvList] tr', trs => trs.map(tr => tr.textContent.replace(/\s+/g, ' ').trim()));
    check('TaskManagement shows the devices of a task', devs.every(d => taskDevs.some(r => r.includes(d.DeviceName))), JSON.stringify(taskDevs));
    check('the current-task list behind the devices dialog still lists the task with its Pause link',
        await taskRow('e2e-script-task').locator('.taskStateAction').count() === 1);
    await page.goto(base + '/Web/Maintenance/TaskManagement.aspx');
    await post('[id$=LbtnHistory]');
    await Promise.all([page.waitForNavigation(), page.locator('[id$=GridTaskLog] tr', { hasText: 'e2e-script-task' }).locator('.taskResult').click()]);
    await page.waitForSelector('#TaskResult:not(.Hidden)');
    const results = await page.$$eval('[id$=GridTaskResult] tr', trs => trs.map(tr => tr.textContent.replace(/\s+/g, ' ').trim()));
    check('TaskManagement shows the run-now task\'s result per device with the stand-in\'s answer',
        devs.every(d => results.some(r => r.includes(d.DeviceName) && r.includes(text('TaskInfo_Receiveresulttimeout')))), JSON.stringify(results));
    check('the task history behind the result dialog still lists the task',
        await page.locator('[id$=GridTaskLog] tr', { hasText: 'e2e-script-task' }).count() === 1);

    // ?DeviceID= lists only that device's tasks.
    await page.goto(base + '/Web/Maintenance/TaskManagement.aspx?DeviceID=' + devs[0]._id);
    const ofDevice = await page.$$eval('[id$=GridPeriodTask] tr', trs => trs.filter(tr => tr.querySelector('td .taskStateAction')).map(tr => tr.textContent.replace(/\s+/g, ' ').trim()));
    check('TaskManagement.aspx?DeviceID= lists only that device\'s tasks', ofDevice.length === 1 && ofDevice[0].includes('e2e-script-task'), JSON.stringify(ofDevice));

    await page.goto(base + '/Web/Systems/SystemLog.aspx');
    const logged = (await gridRows(page, '[id$=GridSlog]')).find(cells => cells[1] === text('LogSource_Task') && cells[4] === 'e2e-script-task');
    check('System Log shows the task\'s creation as Create', logged !== undefined && logged[3] === 'Create', JSON.stringify(logged));
}

// Device page tabs: the overview's availability pie and port list, its SNMP community and note saves, the settings tab;
// its task list's advanced search and the sections' Edit and Cancel.
async function deviceTabs(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const stamp = String(Date.now()).slice(-4);
    const [[, sw]] = seed(['PermDeviceAccess.SaveDevice', managedDevice('e2e-tabs-' + stamp, '127.0.0.41', 'Switch', 'E2E-SW-8')]);
    // Four pings, one unanswered, and a port.
    seed(['DevUsrGrpRelationAccess.Save', { DevId: sw._id, UsrGrpId: group }],
        ['PortInfoAccess.SaveInfo', { DeviceID: sw._id, ifIndex: 1, ifName: 'e2e-tabs-port', ifOperStatus: 1 }],
        ['SensorEntityAccess.SaveSensor', [1, 2, 3, 4].map(m => ({ _t: 'PingSensor', DevId: sw._id, ExecTime: { $date: new Date(Date.now() - m * 60000).toISOString() },
            ResponseTime: m === 4 ? -1 : 2, IsEffective: true })), 3]);
    seededTask('e2e-tabs-task-' + stamp, group, 0, [sw._id]);
    const notice = () => page.textContent('#noticeBox [id$=Label4]').catch(() => '');
    const saved = text('Global_SaveMsg') + '!';

    // The overview's load-time postbacks (its event list, then its port list) each redraw the whole page.
    await page.goto(base + '/Web/Monitor/DeviceDetail.aspx?did=' + sw._id);
    const pie = await page.waitForFunction(() => {
        const plot = $('[id$=BaseChartControl1_placeholder]').data('plot');
        // The pie plugin gives each slice its share.
        return plot && $('[id$=gvTrafficList] td:contains("e2e-tabs-port")').length === 1 && plot.getData().map(s => s.data[0][1] + ':' + s.percent + '%').join();
    }, null, { timeout: 30000 }).then(h => h.jsonValue(), () => '');
    check('the overview draws the ping-availability pie (3 answered, 1 not) and lists the port traffic', pie === '3:75%,1:25%',
        pie + ' ' + ((await page.textContent('[id$=pnlInterfaceTrafficList]').catch(() => '')) || '').replace(/\s+/g, ' '));
    // The page has no list of a task's devices: the count is no link.
    const taskDevs = page.locator('[id$=TaskView1_GridPeriodTask] tr', { hasText: 'e2e-tabs-task-' + stamp }).locator('.taskDevs');
    const countLink = await taskDevs.evaluate(a => a.textContent.trim() + (a.hasAttribute('href') || a.hasAttribute('onclick') ? ' link' : '')).catch(e => e.message);
    check('the device page\'s task list shows a task\'s device count, not as a link', countLink === '1', countLink);
    await page.click('[id$=TaskView1_scppid] a.button');
    check('the device page\'s task list opens its advanced search', await page.isVisible('#advanceTaskSearch'));
    // A section's boxes take input and its Save shows after its Edit only.
    const snmpEditing = async () => [await page.getAttribute('[id$=txtRO]', 'readonly') === null, await page.isVisible('[id$=btnSNMPSave]')].join();
    const before = await snmpEditing();
    await page.click('#divSNMP img.editImg');
    const editing = await snmpEditing();
    await page.fill('[id$=txtRO]', 'e2e-ro-' + stamp);
    await Promise.all([page.waitForNavigation(), page.click('[id$=btnSNMPSave]')]);
    const [[infos]] = seed(['SwitchSystemInfoAccess.GetSystemInfoDic', [sw._id]]);
    const snmp = infos && infos[sw._id] ? infos[sw._id].SNMPPara : null;
    check('the device page saves a new SNMP community into the store', await notice() === saved
        && (snmp || '').startsWith('e2e-ro-' + stamp), (await notice()) + ' ' + snmp);

    await page.click('#divCommentsInfo img.editImg');
    await page.click('[id$=txtDescription]');
    await page.keyboard.type('e2e note ' + stamp);
    await Promise.all([page.waitForNavigation(), page.click('[id$=btnSave]')]);
    const [[prop]] = seed(['DevAppendPropAccess.GetAppendPropById', sw._id]);
    check('the device page stores a device note exactly as typed', await notice() === saved && prop && prop.Memo === 'e2e note ' + stamp,
        (await notice()) + ' ' + JSON.stringify(prop));

    await page.goto(base + '/Web/Monitor/DeviceDetail.aspx?did=' + sw._id);
    const shown = await page.waitForFunction(s => document.querySelector('[id$=txtRO]').value === 'e2e-ro-' + s
        && document.querySelector('[id$=txtDescription]').value === 'e2e note ' + s, stamp, { timeout: 10000 }).then(() => true, () => false);
    check('after a reload the device page shows the saved SNMP community and note again', shown,
        (await page.inputValue('[id$=txtRO]')) + ' / ' + (await page.inputValue('[id$=txtDescription]')));
    await page.click('#divSNMP img.editImg');
    await page.fill('[id$=txtRO]', 'e2e-cancelled');
    await page.click('[id$=btnSNMPCancel]');
    const cancelled = await page.waitForFunction(s => document.querySelector('[id$=txtRO]').value === 'e2e-ro-' + s, stamp, { timeout: 10000 }).then(() => true, () => false);
    check('an overview section takes input after its Edit; its Cancel shows the stored value again, read-only', before === 'false,false'
        && editing === 'true,true' && cancelled && await snmpEditing() === 'false,false', before + ' ' + editing + ' ' + await page.inputValue('[id$=txtRO]'));
    // The System section's Cancel, and a save that no device answers, show the stored location and contact: none.
    const typeSystem = async () => {
        await page.click('#divSystem img.editImg');
        await page.fill('[id$=txtSysLocation]', 'e2e-typed-location');
        await page.fill('[id$=txtSysContact]', 'e2e-typed-contact');
    };
    const systemEmptied = () => page.waitForFunction(() => $('[id$=txtSysLocation]').val() === '' && $('[id$=txtSysContact]').val() === '', null, { timeout: 15000 })
        .then(() => true, () => false);
    await typeSystem();
    await page.click('[id$=lbtnSystemCancel]');
    const systemCancelled = await systemEmptied();
    await typeSystem();
    await Promise.all([page.waitForNavigation(), page.click('[id$=lbtnSystemSave]')]);
    const systemUnsaved = await systemEmptied();
    check('the System section\'s Cancel, and a save the device did not take, show the stored location and contact (none)', systemCancelled && systemUnsaved,
        systemCancelled + ' ' + await page.inputValue('[id$=txtSysLocation]') + '|' + await page.inputValue('[id$=txtSysContact]'));

    await Promise.all([page.waitForNavigation(), page.click('[id$=ibtnSetting]')]);
    const telnet = ((await page.textContent('[id$=lblTelnetStatus]').catch(() => '')) || '').trim();
    check('the settings tab opens with the device\'s service states', telnet === text('Global_NoSupport')
        && /selectedTitle/.test(await page.getAttribute('[id$=ibtnSetting]', 'class')), telnet);

    await Promise.all([page.waitForNavigation(), page.click('[id$=lbtnRelatedViews]')]);
    check('the monitor-view tab opens with its view list', /selectedTitle/.test(await page.getAttribute('[id$=lbtnRelatedViews]', 'class'))
        && await page.isVisible('[id$=pnlHasData] [id$=SearchControl1_TxtSearch]'), page.url());

    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// The settings tab's service switches and the overview's LACP panel, on a unified switch whose system
// information, as the collector keeps it, supports Telnet (on), Web (off) and LACP, with one aggregation group;
// the page's tabs without a script error.
async function deviceServices(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const stamp = String(Date.now()).slice(-4);
    const [[, sw]] = seed(['PermDeviceAccess.SaveDevice', managedDevice('e2e-svc-' + stamp, '127.0.0.43', 'Unified Switch', 'E2E-SW-8', { ProductName: 'Switch' })]);
    seed(['DevUsrGrpRelationAccess.Save', { DevId: sw._id, UsrGrpId: group }],
        ['WLSwitchSystemInfoAccess.Save', { DevId: sw._id, isSupport: true, SupportTelnet: true, TelnetStatus: true, SupportTelnetPort: true, TelnetPort: 23,
            SupportWeb: true, WebStatus: false, SupportLACP: true }],
        ['LACPLinkAggregationInfoEntityAccess.Save', { DevId: sw._id, PortIndex: 1, MasterPort: 3, PortList: '3,4', ActivePort: '3', PortState: true, MemberPorts: [3, 4] }]);

    await page.goto(base + '/Web/Monitor/DeviceDetail.aspx?did=' + sw._id);
    const lacp = await page.waitForFunction(() => {
        const rows = [...document.querySelectorAll('[id$=gvLACPWorkingStauts] tr')].map(tr => [...tr.cells].map(td => td.textContent.trim()));
        return rows.length > 1 && rows;
    }, null, { timeout: 15000 }).then(rows => rows.jsonValue(), () => []);
    check('the overview\'s LACP panel lists the switch\'s aggregation group', lacp.length === 2 && lacp[0][1] === text('LACPWorkingStatusControl_MasterPort')
        && lacp[1].join() === ['1', '3', '3,4', text('Global_NullText'), '3'].join(), JSON.stringify(lacp));

    await Promise.all([page.waitForNavigation(), page.click('[id$=ibtnSetting]')]);
    const states = [await page.textContent('[id$=lblTelnetStatus]'), await page.textContent('[id$=lblWebStatus]')];
    check('the settings tab shows the services\' states', states.join() === [text('Global_ON'), text('Global_OFF')].join(), JSON.stringify(states));
    const answered = [];
    for (const turn of ['irbtnTelnetStatus_ImgOff', 'irbtnWebStatus_ImgOn']) {
        await Promise.all([page.waitForNavigation(), page.click('[id$=' + turn + ']')]).catch(() => {});
        answered.push(await failedTaskShown(page));
    }
    check('turning Telnet off and Web on reaches the stand-in and shows its answer', answered.join() === 'true,true',
        JSON.stringify(answered) + ' ' + await page.textContent('#noticeBox').catch(() => ''));

    // The Telnet port is edited in place; a port that is not a number keeps its box open.
    await page.click('[id$=imgTelnetPort]');
    await page.fill('[id$=txtTelnetPort]', 'port-x');
    await page.click('[id$=lblWebStatus]');
    const kept = await page.isVisible('[id$=txtTelnetPort]');
    // A port above 65535 is stopped as one that is not a number.
    await page.fill('[id$=txtTelnetPort]', '70000');
    await page.click('[id$=lblWebStatus]');
    check('a Telnet port above 65535 keeps its box open for editing', await page.isVisible('[id$=txtTelnetPort]')
        && await page.$eval('[id$=txtTelnetPort]', input => input.validity.patternMismatch));
    await page.fill('[id$=txtTelnetPort]', '2323');
    await Promise.all([page.waitForNavigation(), page.click('[id$=lblWebStatus]')]);
    const portAnswered = await failedTaskShown(page);
    const [[taskIds]] = seed(['DevTaskRelationAccess.GetTaskIDList', sw._id]);
    const paras = taskIds.map(id => seed(['DevTaskRelationAccess.GetTaskParaDicByTaskId', id])[0][0][sw._id]);
    check('a changed Telnet port reaches the stand-in and its answer shows; one that is not a number is kept for editing',
        kept && portAnswered && paras.includes('2323'), kept + ' ' + portAnswered + ' ' + JSON.stringify(paras));

    // Each tab opens, and is left, without a script error; the settings tab opens from the sensor tab.
    const scriptErrors = collectScriptErrors(page);
    for (const tab of ['lbtnSensors', 'lbtnLogs', 'lbtnManagedAP', 'lbtnRelatedViews', 'lbtnOverview', 'lbtnSensors']) {
        await Promise.all([page.waitForNavigation(), page.click('[id$=' + tab + ']')]);
    }
    await Promise.all([page.waitForNavigation(), page.click('[id$=ibtnSetting]')]).catch(() => {});
    check('the settings tab opens from the sensor tab', /selectedTitle/.test(await page.getAttribute('[id$=ibtnSetting]', 'class')));
    const errors = scriptErrors();
    check('no tab of the device page raises a script error', errors.length === 0, JSON.stringify(errors));

    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// ---- Reports: Web/Report/ReportGeneratorList.aspx, its wizard and the detail pages ----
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
    // The wizard: name, schedule (run once now, or daily), both switches (wired traffic: port 1 of each), confirmation;
    // how its Next looks before a device is chosen.
    let nextLook = '';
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
        nextLook = await page.$eval('[id$=btnNext3]', a => getComputedStyle(a).pointerEvents + ' ' + getComputedStyle(a).color);
        for (const [id, deviceName] of devices) {
            const row = page.locator('#selDevs tr', { hasText: deviceName });
            await row.locator('td:first-child input[type=checkbox]').check();
            if (await row.locator('.portList input').count() > 0) {
                await row.locator('.dropDownBtn').click();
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
    const wiredNext = nextLook;
    const wired = await openResult('e2e wired traffic');
    check('a wired-traffic report run now shows each chosen port\'s traffic totals; its Next looks disabled before a port is chosen',
        /e2e-switch-1[^]*3000[^]*800[^]*3800/.test(wired.body) && /e2e-switch-2[^]*7000[^]*900[^]*7900/.test(wired.body)
        && wiredNext === 'none rgb(170, 170, 170)', wiredNext + ' ' + wired.body.slice(0, 400));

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
    const gone = result => page.request.get(new URL(result.href.replace(/\?id=.*/, '?download=true&t=csv&id=no-such-result'), url).toString());
    const goneCsv = [await gone(topn), await gone(inventory)];
    const goneText = await Promise.all(goneCsv.map(r => r.text()));
    check('a result that is gone still downloads as a CSV of its titles, for a top-N and an inventory report',
        goneCsv.every(r => r.ok() && r.headers()['content-type'].startsWith('text/csv'))
        && goneText[0].includes(text('Report_CpuUtilization')) && goneText[1].includes(text('Global_DHeader_SN')), goneText.join(' | ').slice(0, 300));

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

    // A report on devices stays at its device step while none is chosen.
    await kind('Syslog');
    await post('[id$=LbtnShowReportWizard]');
    await page.fill('#reportLayer .reportName', 'e2e no device');
    await page.click('[id$=LbtnOneNext]');
    await page.waitForSelector('#quickTaskInfo:not(.Hidden)');
    await post('[id$=btnNext2]');
    await page.click('[id$=btnNext3]');
    const stopped = await page.waitForFunction(t => $('#noticeBox [id$=Label9]:visible').text() === t, text('Global_Wizard_ChooseDevNO1'), { timeout: 15000 })
        .then(() => true, () => false);
    check('the report wizard stays at its device step with its message while no device is chosen', stopped && await page.isVisible('#selDevs'),
        await page.textContent('#noticeBox').catch(() => ''));
    await page.goto(url);

    // The inventory wizard's repeat schedule: the weekly day boxes, then a specific day's box in its calendar.
    const scriptErrors = collectScriptErrors(page);
    await kind('Inventory');
    await post('[id$=LbtnShowReportWizard]');
    await page.fill('#reportLayer .reportName', 'e2e schedule');
    await page.click('[id$=LbtnOneNext]');
    await page.waitForSelector('#quickTaskInfo:not(.Hidden)');
    await page.check('[id$=ITS_RbtnRepeat]');
    const repeat = '[id$=ITS_MultiTimeSetting1_DownListRepeatSel]';
    await page.selectOption(repeat, 'Weekly');
    await page.check('[id$=CkBoxListWeek_0]');
    await page.check('[id$=CkBoxListWeek_2]');
    await Promise.all([page.waitForNavigation(), page.selectOption(repeat, 'Specific')]).catch(() => {});
    const day = page.locator('#quickTaskInfo .repeat_Specific input[type=checkbox]').first();
    const ticked = await day.check({ timeout: 10000 }).then(() => day.getAttribute('id'), () => null);
    const days = await page.inputValue('[id$=ITS_MultiTimeSetting1_TxtDates]');
    const errors = scriptErrors();
    check('the inventory wizard keeps a weekly schedule\'s day boxes and writes a specific day ticked in its calendar, with no script error',
        errors.length === 0 && ticked !== null && days === ticked && await page.isChecked('[id$=CkBoxListWeek_0]') && await page.isChecked('[id$=CkBoxListWeek_2]'),
        days + ' ' + errors.join(' | '));
    await page.goto(url);

    await kind('WireTraffic');
    const refusal = await define('e2e wired traffic').catch(e => e.message);
    check('a second report with a taken name gets the page\'s refusal', refusal === text('Global_ExistNameMsg'), refusal);
    await page.click('#noticeBox').catch(() => {});
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// ---- Device page, logs tab: Web/Select/DevicePageLogsTab.ascx ----
// A switch with two trap and two syslog entries of the last hour, put into the store here (the tab's window ends at
// the current minute, so the entries are some minutes old); the tab opens on the syslog list, its trap button shows
// the trap list.
async function deviceLogs(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const stamp = String(Date.now()).slice(-4);
    const [[, sw]] = seed(['PermDeviceAccess.SaveDevice', managedDevice('e2e-logs-' + stamp, '127.0.0.51', 'Switch', 'E2E-SW-8')]);
    const ago = minutes => ({ $date: Date.now() - minutes * 60000 });
    const oids = ['1.3.6.1.4.1.99999.0.' + stamp, '1.3.6.1.4.1.99999.1.' + stamp];
    const logs = ['e2e syslog ' + stamp, 'e2e syslog later ' + stamp];
    seed(['DevUsrGrpRelationAccess.Save', { DevId: sw._id, UsrGrpId: group }],
        ...oids.map((oid, i) => ['TrapSensorAccess.SaveSensor', { DevId: sw._id, ExecTime: ago(30 - 25 * i), Version: 1, GenericType: 2 + i, TrapOID: oid }]),
        ...logs.map((log, i) => ['SyslogSensorAccess.SaveSensor', { DevId: sw._id, ExecTime: ago(30 - 25 * i), SyslogSeverity: 3 + i, Log: log }]));
    const listed = async grid => (await page.$$eval(grid + ' tr', trs => trs.map(tr => tr.textContent))).join('\n');

    // The overview posts itself back after loading (its event list, then its port list): the tab is clicked after that.
    await page.goto(base + '/Web/Monitor/DeviceDetail.aspx?did=' + sw._id);
    await page.waitForLoadState('networkidle');
    await Promise.all([page.waitForNavigation(), page.click('[id$=lbtnLogs]')]);
    const syslogs = await listed('[id$=pnlSyslog] [id$=GridSyslog]');
    check('the logs tab lists the switch\'s syslog entries', logs.every(log => syslogs.includes(log)), syslogs);
    await Promise.all([page.waitForNavigation(), page.click('[id$=lbtnTrapLog]')]);
    const traps = await listed('[id$=pnlTrapLog] [id$=GridTrapLog]');
    check('its trap button lists the switch\'s trap entries', oids.every(oid => traps.includes(oid))
        && await page.isHidden('[id$=pnlSyslog]'), traps);

    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// ---- The device page's sensor tab: DevicePageSensorDataTab ----
// A switch of a custom model with CPU, memory and port-traffic sensors, samples 22 h, 12 h and 80 min ago, merged into
// half hours; the tab charts and lists the CPU samples of the last day, then of the last 2 hours; the port traffic too.
async function deviceSensors(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const stamp = String(Date.now()).slice(-4);
    const oid = '1.3.6.1.4.1.99999.51.' + stamp;
    seed(['CustomDeviceIndentifyAccess.SaveCustomDevInfo', { OID: oid, Module: 'E2E-SNR', Vendor: 'e2e', DevL1Class: 'Switch', Sensors: [1, 2, 7] }]);
    const [[, sw]] = seed(['PermDeviceAccess.SaveDevice', managedDevice('e2e-snr-' + stamp, '127.0.0.51', 'Switch', 'E2E-SNR', { OID: oid })]);
    const ago = minutes => ({ $date: new Date(Date.now() - minutes * 60000).toISOString() });
    const times = [22 * 60, 12 * 60, 80];
    seed(['DevUsrGrpRelationAccess.Save', { DevId: sw._id, UsrGrpId: group }],
        ['PortInfoAccess.SaveInfo', { DeviceID: sw._id, ifIndex: 1, ifName: 'port1', ifDescr: 'port1' }],
        ['SensorEntityAccess.SaveSensor', times.map((m, i) => ({ _t: 'CPULoadPercentSensor', DevId: sw._id, ExecTime: ago(m), CPULoadPercent: 21 + i * 10, IsEffective: true })), 1],
        ['SensorEntityAccess.SaveSensor', times.map(m => ({ _t: 'MemoryFreeRealSensor', DevId: sw._id, ExecTime: ago(m), MemoryFreeReal: 40, IsEffective: true })), 2],
        ['SensorEntityAccess.SaveSensor', times.map((m, i) => ({ _t: 'PortTrafficSensor', DevId: sw._id, ExecTime: ago(m), ifIndex: 1, ifInOctetsDiff: 1000,
            ifOutOctetsDiff: 300, ReceivedSpeed: 1100 + i * 100, TransmittedSpeed: 300, IsEffective: true })), 7],
        // A half-hour merge at t covers the half hour before t's own: the one holding the sample.
        ...times.flatMap(m => ['CPULoadPercentSensorMergeAccess', 'MemoryFreeRealSensorMergeAccess', 'PortTrafficSensorMergeAccess']
            .map(access => [access + '.Merge', ago(m - 30), 0])));

    const post = selector => Promise.all([page.waitForNavigation(), page.click(selector)]);
    const rows = () => page.$$eval('[id$=gvSensorData] tr', trs => trs.slice(1).map(tr => Array.from(tr.cells).map(td => td.textContent.trim())));
    await page.goto(base + '/Web/Monitor/DeviceDetail.aspx?did=' + sw._id);
    await post('[id$=lbtnSensors]');
    let listed = await rows();
    // The chart's first series (the averages) as Flot holds it: x, y of each point.
    const drawn = await page.evaluate(() => {
        const plot = $('[id$=BaseChartControl1_placeholder]').data('plot');
        return plot && plot.getData().length > 0 ? plot.getData()[0].datapoints.points.filter((v, i) => i % 2 === 1) : [];
    });
    check('the sensor tab charts and lists the CPU samples of the last day', drawn.join() === '21,31,41' && listed.length === 3
        && ['21', '31', '41'].every(v => listed.some(r => r.includes(v))), drawn.join() + JSON.stringify(listed));

    await page.selectOption('[id$=ddlTimeRange]', '120');
    await post('[id$=btnShow]');
    listed = await rows();
    check('a 2-hour window shows only the last CPU sample', listed.length === 1 && listed[0].includes('41'), JSON.stringify(listed));

    // The sensor types are listed in the order of their numbers: port traffic (7) is the last.
    await Promise.all([page.waitForNavigation(), page.locator('[id$=dlSensorType] a').last().click()]);
    listed = await rows();
    const port = await page.$$eval('[id$=ddlPort] option', os => os.map(o => o.textContent));
    await page.selectOption('[id$=ddlTimeRange]', '120');
    await post('[id$=btnShow]');
    const recent = await rows();
    check('the port-traffic sensor lists the port\'s traffic of the last day, then of the last 2 hours', port.includes('port1')
        && listed.length === 3 && listed.some(r => r.includes('1100')) && recent.length === 1 && recent[0].includes('1300'),
        JSON.stringify(port) + JSON.stringify(listed) + JSON.stringify(recent));
    // The port's ifIndex is no value of the port: neither a series of the chart nor a column of the list.
    const series = await page.evaluate(() => $('[id$=BaseChartControl1_placeholder]').data('plot').getData().map(s => s.label));
    const columns = await page.$$eval('[id$=gvSensorData] th', ths => ths.map(th => th.textContent.trim()));
    check('the port-traffic chart and list hold the port\'s traffic but not its ifIndex', series.includes('ReceivedSpeedAvg')
        && columns.length > 1 && !series.concat(columns).some(l => /ifIndex/.test(l)), JSON.stringify(series) + JSON.stringify(columns));

    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// The initialiser's CPU profile, applied to one of two switches of a library model with the CPU sensor, opens from
// the sensor tab of that switch and is applied to the other one through its steps (the device list's all box), as on
// Sensor settings.
async function deviceSensorProfile(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const stamp = String(Date.now()).slice(-4);
    const devs = [1, 2].map(n => seed(['PermDeviceAccess.SaveDevice', { DeviceName: 'e2e-profile-' + stamp + '-' + n, IP: '127.0.0.1',
        OID: '1.3.6.1.4.1.32473.1.1', ProductName: 'E2E Switch', Managed: true, Identified: true, IsSupport: true, IsRO: false }])[0][1]);
    const profile = seed(['EventProfileAccess.GetAllEventProfiles'])[0][0].find(p => p.SensorType === 1 && p.IsDefaultProfile);
    seed(...devs.map(d => ['DevUsrGrpRelationAccess.Save', { DevId: d._id, UsrGrpId: group }]),
        ['DevSorPolRelationAccess.SaveRelation', { DeviceID: devs[0]._id, ProfileID: profile._id, UsrGrpId: group }]);
    const dialog = page.locator('#divSensorSettingEdit');
    const post = selector => Promise.all([page.waitForNavigation(), page.click(selector)]);

    await page.goto(base + '/Web/Monitor/DeviceDetail.aspx?did=' + devs[0]._id);
    await post('[id$=lbtnSensors]');
    await post('[id$=dlProfile] a >> text=' + profile.Name);
    const opened = await dialog.isVisible();
    await post('#divSensorSettingEdit [id$=lbtnNext]');
    await post('#divSensorSettingEdit [id$=lbtnNext]');
    await post('#divSensorSettingEdit .comSelector [id$=LbtnAll]');
    await dialog.locator('.searchText').fill('e2e-profile-' + stamp);
    await post('#divSensorSettingEdit .searchBar [id$=LbtnSearch]');
    await dialog.locator('[id$=SelectorGrid] th input[type=checkbox]').check();
    await post('#divSensorSettingEdit [id$=lbtnNext]');
    const applied = seed(['DevSorPolRelationAccess.GetRelatonsByProfileId', profile._id, group])[0][0].map(r => r.DeviceID);
    check('a profile applied to a switch opens from its sensor tab and is applied to a second switch through its steps (the list\'s all box)',
        opened && devs.every(d => applied.includes(d._id)), opened + ' ' + JSON.stringify(applied));

    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// The shipped Port Traffic profile passes its rule step and is saved with its "800,M" kept, a changed threshold is
// stored as typed; its RX and TX rules are both kept, each value showing and saving its own; a
// threshold that its box refuses stops the choice of another value, and every sensor type has its name; a V1 rule keeps no
// OID typed for another generic type; Sensor settings left with its dialog open shows none when opened again from the
// menu; a custom sensor opens from the device page's Sensors tab, its Test step shows the stand-in's result and Finish
// closes the dialog on the tab showing the saved profile.
async function sensorProfilePages(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const stamp = String(Date.now()).slice(-4);
    const dialog = page.locator('#divSensorSettingEdit');
    const post = selector => Promise.all([page.waitForNavigation(), page.click(selector)]);
    const next = '#divSensorSettingEdit [id$=lbtnNext]';
    const settings = type => base + '/Web/Systems/SensorSettings.aspx?SensorType=' + type;
    const profileOf = name => seed(['EventProfileAccess.GetAllEventProfiles'])[0][0].find(p => p.Name === name);
    const step = async () => (await dialog.locator('.wizardStepTitle').innerText()).trim();

    // The shipped Port Traffic profile's thresholds (its levels that are on) by value, as stored.
    const traffic = profileOf('Port Traffic');
    const thresholds = () => seed(['EventSettingAccess.GetEventSettings',
        seed(['ProfileEventSettingRelationAccess.GetEventSettingIdsByProfileId', traffic._id])[0][0]])[0][0].filter(s => s.EventLevelStatus)
        .map(s => s.SensorField + ' ' + s.SettingValue).sort();
    const threshold = dialog.locator('tr.eventLevel .levelValue:enabled');
    const list = dialog.locator('[id$=DDListParameter]');
    const choose = field => Promise.all([page.waitForNavigation(), list.selectOption(field)]);
    // With tx, the value is typed as TX's threshold, then RX's and TX's are shown again (kept in shown[2], shown[3]).
    const editTraffic = async (value, tx) => {
        await page.goto(settings('Sensor_PortTraffic'));
        await post('[id$=gvList] tr:has([id$=lblName]:text-is("Port Traffic")) .profileEdit');
        await post(next);
        const shown = [await threshold.inputValue(), await threshold.getAttribute('title')];
        if (tx) {
            await choose('ifOutOctets');
            await threshold.fill(value);
            await choose('ifInOctets');
            shown.push(await threshold.inputValue());
            await choose('ifOutOctets');
            shown.push(await threshold.inputValue());
        } else if (value) {
            await threshold.fill(value);
        }
        // Refused, the step stays.
        await Promise.all([page.waitForNavigation({ timeout: 15000 }), page.click(next)]).catch(() => {});
        shown.push(await step());
        if (shown[shown.length - 1].startsWith('3.')) {
            await finishSensorWizard(page);
        }
        return shown;
    };
    const unchanged = await editTraffic();
    const kept = thresholds();
    const transmit = await editTraffic('700,M', true);
    const each = thresholds();
    const changed = await editTraffic('900,K');
    check('the shipped Port Traffic profile passes its rule step and is saved with its RX and TX 800,M kept; 900,K typed is stored as typed; the box\'s message is the resource\'s text',
        unchanged[0] === '800,M' && unchanged[1] === text('Global_Number') && unchanged[2].startsWith('3.') && kept.join() === 'ifInOctets 800,M,ifOutOctets 800,M'
        && changed[0] === '800,M' && thresholds().join() === 'ifInOctets 900,K,ifOutOctets 700,M', JSON.stringify(unchanged) + ' ' + kept + ' ' + thresholds());
    check('a Port Traffic value chosen shows its own rules and keeps what was typed for another; TX changed to 700,M is stored for TX while RX keeps 800,M',
        transmit.slice(2, 4).join() === '800,M,700,M' && transmit[4].startsWith('3.') && each.join() === 'ifInOctets 800,M,ifOutOctets 700,M', JSON.stringify(transmit) + ' ' + each);

    // "abc" typed for TX refuses the choice of RX, as Next refuses it; nothing is stored.
    await page.goto(settings('Sensor_PortTraffic'));
    await post('[id$=gvList] tr:has([id$=lblName]:text-is("Port Traffic")) .profileEdit');
    await post(next);
    const before = thresholds().join();
    await choose('ifOutOctets');
    await threshold.fill('abc');
    const posted = await Promise.all([page.waitForNavigation({ timeout: 5000 }), list.selectOption('ifInOctets')]).then(() => true, () => false);
    const refusedChoice = [posted, await list.inputValue(), await threshold.inputValue()];
    await Promise.all([page.waitForNavigation({ timeout: 5000 }), page.click(next)]).catch(() => {});
    refusedChoice.push(await step());
    if (refusedChoice[3].startsWith('3.')) {
        await finishSensorWizard(page);
    }
    check('a threshold that its box refuses stops the choice of another value as it stops Next; the stored rules are unchanged',
        refusedChoice.slice(0, 3).join() === 'false,ifOutOctets,abc' && refusedChoice[3].startsWith('2.') && thresholds().join() === before,
        JSON.stringify(refusedChoice) + ' ' + before + ' -> ' + thresholds());

    // Every sensor type of Sensor settings has its name; a type added to the definitions shows its name and description.
    await page.goto(settings('Sensor_CPULoadPercent'));
    const types = await page.$$eval('[id$=dlSensorType] [id$=lbtnName]', links => links.map(a => a.textContent.trim()));
    await page.locator('[id$=dlSensorType] [id$=lbtnName]', { hasText: 'Door State' }).click();
    await page.waitForFunction(() => $('[id$=lblSensorType]').text() === 'Door State', null, { timeout: 15000 }).catch(() => {});
    const door = await page.$$eval('[id$=lblSensorType], [id$=lblDescription]', labels => labels.map(l => l.textContent.trim()));
    check('Sensor settings names every sensor type; the Door State type shows its name and description', types.length === 21
        && types.every(t => t) && door[0] === 'Door State' && !!door[1], JSON.stringify(types) + JSON.stringify(door));

    // A V1 rule: an OID typed with enterpriseSpecific, then coldStart chosen before Add.
    const v1 = 'e2e v1 oid ' + stamp;
    await page.goto(settings('Sensor_Trap'));
    await post('[id$=btnCreateProfile]');
    await dialog.locator('.sensorName').fill(v1);
    await post(next);
    const generic = dialog.locator('[id$=ddlGenericType]');
    const authentication = (await generic.locator('option[value="4"]').innerText()).trim();
    await generic.selectOption('6');
    await dialog.locator('[id$=txtTrapOIDv1]').fill('1.3.6.1.4.1.32473.9');
    const oidTitle = await dialog.locator('[id$=txtTrapOIDv1]').getAttribute('title');
    await generic.selectOption('0');
    await post('#divSensorSettingEdit [id$=EventSettingTrap_btnAdd]');
    await post(next);
    await finishSensorWizard(page);
    const [[[trapSetting]]] = seed(['EventSettingTrapAccess.GetEventSettings', profileOf(v1)._id]);
    const v1Rules = JSON.stringify(trapSetting.RuleList.map(r => [r.GenericType, r.MatchTrapOID]));
    check('a V1 coldStart rule chosen after an OID was typed for enterpriseSpecific is saved without it; the generic types read Authentication failure; the OID box\'s message is the resource\'s text',
        v1Rules === '[[0,""]]' && authentication === 'Authentication failure' && oidTitle === text('Global_OID'), v1Rules + ' ' + authentication + ' ' + oidTitle);

    // Sensor settings left with its profile dialog open, then opened again from the menu.
    await page.goto(settings('Sensor_CPULoadPercent'));
    await post('[id$=btnCreateProfile]');
    const left = await dialog.isVisible();
    await page.locator('.menuArea', { has: page.locator('a', { hasText: text('Site_SensorSettings_title') }) }).hover();
    await Promise.all([page.waitForNavigation(), page.locator('.menu a', { hasText: text('Site_SensorSettings_title') }).first().click()]);
    check('Sensor settings left with its profile dialog open shows no dialog when opened again from the menu', left && !await dialog.isVisible()
        && await page.isVisible('[id$=btnCreateProfile]'), left + ' ' + await dialog.isVisible());

    // A custom SNMP sensor made on Sensor settings and applied to a switch of a model that takes it, then opened from the
    // switch's Sensors tab.
    const oid = '1.3.6.1.4.1.99999.49.' + stamp;
    seed(['CustomDeviceIndentifyAccess.SaveCustomDevInfo', { OID: oid, Module: 'E2E-CST', Vendor: 'e2e', DevL1Class: 'Switch', Sensors: [1, 14] }]);
    const [[, sw]] = seed(['PermDeviceAccess.SaveDevice', managedDevice('e2e-custom-' + stamp, '127.0.0.49', 'Switch', 'E2E-CST', { OID: oid })]);
    seed(['DevUsrGrpRelationAccess.Save', { DevId: sw._id, UsrGrpId: group }]);
    const custom = 'e2e custom ' + stamp;
    const testResult = () => page.waitForFunction(() => $('#divSensorSettingEdit .testResult:visible').text().trim() === 'Timeout', null, { timeout: 20000 })
        .then(() => true, () => false);
    await page.goto(settings('Sensor_SNMP'));
    await post('[id$=btnCreateProfile]');
    await dialog.locator('.sensorName').fill(custom);
    await post(next);
    await dialog.locator('.sensorPara').fill('sysUpTime');
    await dialog.locator('[id$=txtOid]').fill('1.3.6.1.2.1.1.3.0');
    await post(next);
    await post(next);
    await dialog.locator('.searchText').fill('e2e-custom-' + stamp);
    await post('#divSensorSettingEdit .searchBar [id$=LbtnSearch]');
    await dialog.locator('[id$=SelectorGrid] input[type=checkbox][value="' + sw._id + '"]').check();
    await post(next);
    const tested = await testResult();
    await finishSensorWizard(page);

    await page.goto(base + '/Web/Monitor/DeviceDetail.aspx?did=' + sw._id);
    const scriptErrors = collectScriptErrors(page);
    await post('[id$=lbtnSensors]');
    await post('.sensorTree a:text-is("' + custom + '")');
    const view = (await page.textContent('.sensorInfo [id$=Label4]').catch(() => '')).trim();
    await post('.sensorInfo [id$=lbtnView]');
    await dialog.locator('.sensorName').fill(custom + ' saved');
    for (let n = 0; n < 4; n++) {
        await post(next);
    }
    const shown = await testResult();
    check('a custom sensor opens its view from the device page\'s Sensors tab; its Test step shows the stand-in\'s result there, as on Sensor settings',
        tested && view === custom && shown && await dialog.isVisible(), tested + ' ' + view + ' ' + shown + ' ' + page.url());
    await finishSensorWizard(page);
    const saved = (await page.textContent('.sensorInfo [id$=Label4]').catch(() => '')).trim();
    check('Finish on the device page closes the profile dialog and the Sensors tab shows the saved profile', !await dialog.isVisible()
        && saved === custom + ' saved' && scriptErrors().length === 0, saved + ' ' + await dialog.isVisible());

    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// A configuration profile made from a module template on Resources through the profile wizard, with
// a weekly task on two switches; TaskManagement shows it as a repeating task, pauses and resumes it.
async function taskSchedules(page) {
    const devs = taskSwitches('e2e-weekly-switch-');
    const post = selector => Promise.all([page.waitForNavigation(), page.click(selector)]);
    const message = () => taskMessage(page);
    const location = '#taskLayer input[name=sys_sysLocation_PageData]';
    const openWizard = async () => {
        await page.goto(base + '/Web/Maintenance/Resource.aspx');
        await post('.tempItem[data-id=SystemConfiguration]');
        await post('a.profileTaskLink');
        await page.waitForSelector('#taskLayer:not(.Hidden) #setProfileInfo:not(.Hidden)');
    };

    // The wizard: the module's editor with a changed value, kept as a named profile; both switches; weekly.
    await openWizard();
    await page.fill(location, 'e2e lab ' + devs[0]._id.slice(-4));
    await page.check('#Ckdiv input');
    await page.fill('#taskLayer [id$=TxtPName]', 'e2e-profile');
    await post('#taskLayer [id$=LbtnSetProfileNext]');
    await page.fill('#taskLayer [id$=DevProfile_SearchCtrlDevs_TxtSearch]', 'e2e-weekly-switch');
    await post('#taskLayer [id$=DevProfile_SearchCtrlDevs_LbtnSearch]');
    await taskWizardDevices(page, 'DevProfile', devs);
    await page.click('#taskLayer [id$=LbtnShowConfirm]');
    const unnamed = await message();
    check('Resources: a profile task with an empty name gets the page\'s message', unnamed === text('ValidateRequired'), unnamed);
    await page.fill('#taskLayer [id$=TxtTaskName]', 'e2e-weekly-task');
    await page.check('#taskLayer [id$=TimeSet_RbtnRepeat]');
    await page.selectOption('#taskLayer [id$=DownListRepeatSel]', 'Weekly');
    await page.check('#taskLayer [id$=CkBoxListWeek_0]');
    await page.fill('#taskLayer [id$=TxtExecute]', '02:00');
    const made = await taskWizardSubmit(page);
    check('Resources: the profile wizard makes a weekly task on the two switches', made === text('Global_CreateMsg'), made);

    // Opened again, the stored profile brings back its value.
    await openWizard();
    await Promise.all([page.waitForNavigation(), page.locator('#taskLayer [id$=ProfileTask_GridProfile] tr', { hasText: 'e2e-profile' }).locator('.profileEdit').click()]);
    const kept = await page.inputValue(location).catch(() => '');
    check('Resources: the stored profile brings back its changed value', kept === 'e2e lab ' + devs[0]._id.slice(-4), kept);

    // TaskManagement: a repeating task on both switches; paused, kept paused after a reload, resumed.
    await page.goto(base + '/Web/Maintenance/TaskManagement.aspx');
    const row = () => page.locator('[id$=GridPeriodTask] tr', { hasText: 'e2e-weekly-task' });
    const stateOf = async () => (await row().locator('td.taskState').textContent()).trim();
    // Its next run: the coming Monday at 02:00 (today's if still ahead).
    const next = new Date();
    next.setHours(2, 0, 0, 0);
    next.setDate(next.getDate() + (8 - next.getDay()) % 7 + (next.getDay() === 1 && next <= new Date() ? 7 : 0));
    const pad = n => String(n).padStart(2, '0');
    const nextAt = next.getFullYear() + '-' + pad(next.getMonth() + 1) + '-' + pad(next.getDate()) + ' 02:00';
    check('TaskManagement lists the weekly task as a repeating one on two switches, next run on Monday', await row().locator('img[title="' + text('TaskView_repeatTask') + '"]').count() === 1
        && (await row().locator('.taskDevs').textContent()).trim() === '2' && await stateOf() === text('TaskView_ACTIVE') && await taskNextRun(page, 'e2e-weekly-task') === nextAt,
        await stateOf() + ' ' + await taskNextRun(page, 'e2e-weekly-task') + ' (' + nextAt + ')');
    // The link's answer shows the new state in the row; a reload shows what the store keeps.
    const toggle = state => row().locator('.taskStateAction').click().then(() => page.waitForFunction(t => [...document.querySelectorAll('[id$=GridPeriodTask] tr')]
        .some(tr => tr.textContent.includes('e2e-weekly-task') && tr.querySelector('td.taskState').textContent.trim() === t), state, { timeout: 15000 }))
        .then(() => page.reload()).then(() => true, () => false);
    const paused = await toggle(text('TaskView_PAUSE'));
    check('TaskManagement pauses the task and it stays paused after a reload', paused && await stateOf() === text('TaskView_PAUSE'), await stateOf());
    const resumed = await toggle(text('TaskView_ACTIVE'));
    check('TaskManagement resumes the task', resumed && await stateOf() === text('TaskView_ACTIVE'), await stateOf());

    // System Log names the pause and the activation.
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
    const actions = (await gridRows(page, '[id$=GridSlog]')).filter(cells => cells[4] === 'e2e-weekly-task').map(cells => cells[3]);
    check('System Log shows the task\'s pause and activation as Pause and Activate', actions.includes(text('SystemLog_action_Pause'))
        && actions.includes(text('SystemLog_action_Activate')), JSON.stringify(actions));

    // The stored profile being edited is deleted: the module's stored-profile count on the Resources list follows.
    await openWizard();
    const storedCount = () => page.locator('tr', { has: page.locator('a.profileTaskLink') }).first().locator('.storedCount').textContent().then(t => t.trim());
    const storedBefore = await storedCount();
    const storedRow = () => page.locator('#taskLayer [id$=ProfileTask_GridProfile] tr', { hasText: 'e2e-profile' });
    await Promise.all([page.waitForNavigation(), storedRow().locator('.profileEdit').click()]);
    await Promise.all([page.waitForNavigation(), storedRow().locator('.profileDel').click()]);
    const storedAfter = await storedCount();
    // The wizard's next postback shows the store's count too.
    await post('#taskLayer [id$=LbtnSetProfileNext]');
    const storedLater = await storedCount();
    check('Resources: deleting the stored profile being edited lowers the module\'s stored-profile count, also after the wizard\'s next postback', Number(storedBefore) >= 1
        && storedAfter === String(Number(storedBefore) - 1) && storedLater === storedAfter && await storedRow().count() === 0, storedBefore + ' -> ' + storedAfter + ' -> ' + storedLater);
}

// Task management's task list: its quick search, a task's state after the page's next postback, the advanced
// search's Clear.
async function taskLists(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const stamp = String(Date.now()).slice(-4);
    const [alpha, beta] = ['e2e-list-alpha-' + stamp, 'e2e-list-beta-' + stamp];
    seededTask(alpha, group, 1, []);
    seededTask(beta, group, 0, []);
    const rows = () => page.$$eval('[id$=GridPeriodTask] tr', trs => trs.slice(1).map(tr => tr.cells[2] ? tr.cells[2].textContent.trim() : '').filter(n => n));
    const quickSearch = async name => {
        await page.fill('[id$=SearchCtrlPeriod_TxtSearch]', name);
        await Promise.all([page.waitForNavigation(), page.click('[id$=SearchCtrlPeriod_LbtnSearch]')]);
        return rows();
    };

    await page.goto(base + '/Web/Maintenance/TaskManagement.aspx');
    const named = await quickSearch(alpha);
    const unknown = await quickSearch('e2e-list-none-' + stamp);
    check('Task management\'s quick search lists a name\'s tasks, and none for a name no task has', JSON.stringify(named) === JSON.stringify([alpha])
        && unknown.length === 0, JSON.stringify(named) + ' ' + JSON.stringify(unknown));

    await page.goto(base + '/Web/Maintenance/TaskManagement.aspx');
    const row = name => page.locator('[id$=GridPeriodTask] tr', { hasText: name });
    await row(alpha).locator('.taskStateAction').click();
    await page.waitForFunction(name => $('[id$=GridPeriodTask] tr:contains("' + name + '") td.taskState').text().trim() === $('.taskStateAction').attr('data-active'), alpha, { timeout: 15000 })
        .catch(() => {});
    await Promise.all([page.waitForNavigation(), row(beta).locator('.taskDevs').click()]);
    const shown = [(await row(alpha).locator('td.taskState').textContent()).trim(), (await row(alpha).locator('.taskStateAction').textContent()).trim(),
        await row(alpha).locator('.taskStateAction').getAttribute('data-state')];
    check('Task management: a task activated by its link shows its stored state after the page\'s next postback',
        JSON.stringify(shown) === JSON.stringify([text('TaskView_ACTIVE'), text('TaskView_PAUSE'), 'Active']), JSON.stringify(shown));

    await page.goto(base + '/Web/Maintenance/TaskManagement.aspx');
    const fields = () => page.evaluate(() => $('#advanceTaskSearch').find('input[type=text], select').toArray().map(f => f.value).join('|'));
    const defaults = await fields();
    const typeFields = async () => {
        if (!await page.isVisible('#advanceTaskSearch')) {
            await page.click('[id$=TaskView1_scppid] > a.button');
        }
        await page.fill('[id$=TaskView1_TxtTName]', alpha);
        await page.fill('[id$=TaskView1_TxtPCFTime]', '2020-01-01');
        await page.selectOption('[id$=TaskView1_ddlStatus]', 'Pause');
    };
    await typeFields();
    await Promise.all([page.waitForNavigation(), page.click('[id$=TaskView1_LbtnClear]')]);
    const cleared = await fields();
    // A click on the list's own tab, too, brings the fields back to their defaults (resetSearchFieldsValue).
    await typeFields();
    await Promise.all([page.waitForNavigation(), page.click('[id$=LbtnCurr]')]);
    const reset = await fields();
    check('Task management: the advanced search\'s Clear, and a click on the tab, bring its fields back to their defaults', defaults === 'All||||All'
        && cleared === defaults && reset === defaults, JSON.stringify([defaults, cleared, reset]));
    await page.goto(base + '/Web/Systems/SystemLog.aspx');
}

// ---- The device page's wireless tab: DevicePageWirelessTab with ManagedAPSummaryControl and the
// AP-discovery settings (DevicePageDiscoverSettingTab) ----
// A wireless controller managing one AP, with its AP discovery by IP on and one address in it.
async function deviceWireless(page) {
    const [[group]] = seed(['UserGroupAccess.GetAdminGroupId']);
    const stamp = String(Date.now()).slice(-4);
    const device = (name, ip, l1, extra) => managedDevice(name, ip, l1, 'E2E-WL-' + ip.split('.').pop(), extra);
    const [[, ctrl], [, ap]] = seed(
        ['PermDeviceAccess.SaveDevice', device('e2e-wlc-' + stamp, '127.0.0.51', 'Wireless Controller')],
        ['PermDeviceAccess.SaveDevice', device('e2e-map-' + stamp, '127.0.0.52', 'AP', { Dependency: true })]);
    seed(...[ctrl, ap].map(d => ['DevUsrGrpRelationAccess.Save', { DevId: d._id, UsrGrpId: group }]),
        ['WLSwitchSystemInfoAccess.Save', { DevId: ctrl._id, MaxMngAPCount: 8 }],
        ['APManageRealtionAccess.Save', { APId: ap._id, APMac: '00:00:5e:00:53:52', SwitchId: ctrl._id, DirectlyMng: true, Mnged: true, MngStatus: 'Managed' }],
        ...[['1', 6], ['2', 11]].map(([radio, channel]) => ['ManagedAPRadioStatusInfoEntityAccess.Save',
            { SwitchId: ctrl._id, ApId: ap._id, ManagedAPMacAddress: '00:00:5E:00:53:52', RadioInterface: radio, RadioChannel: channel }]),
        ['ApDiscoverIPConfigInfoEntityAccess.Save', { DeviceId: ctrl._id, IPPollMode: true, ApDiscoverIPConfigList: [{ PollIpAddress: '127.0.0.60' }] }]);

    await page.goto(base + '/Web/Monitor/DeviceDetail.aspx?did=' + ctrl._id);
    await Promise.all([page.waitForNavigation(), page.click('[id$=lbtnManagedAP]')]);
    const aps = await page.$$eval('[id$=gvManagedAPList] tr', trs => trs.map(tr => tr.textContent.replace(/\s+/g, ' '))).catch(() => []);
    check('the controller\'s wireless tab lists its managed AP', /selectedTitle/.test(await page.getAttribute('[id$=lbtnManagedAP]', 'class'))
        && aps.some(r => r.includes(ap.DeviceName) && r.includes(ap.IP)), aps.join(' | '));
    await Promise.all([page.waitForURL(url => /\/DeviceDetail\.aspx$/i.test(url.pathname)), page.click('[id$=gvManagedAPList] [id$=hlDeviceName]')]).catch(() => {});
    check('the AP\'s name leads through Portal.aspx to its device page', page.url().endsWith('/Web/Monitor/DeviceDetail.aspx?did=' + ap._id)
        && ((await page.textContent('.deviceTitle').catch(() => '')) || '').includes(ap.DeviceName), page.url());
    await page.goto(base + '/Web/Monitor/DeviceDetail.aspx?did=' + ctrl._id);
    await Promise.all([page.waitForNavigation(), page.click('[id$=lbtnManagedAP]')]);
    await Promise.all([page.waitForNavigation(), page.click('[id$=ibtnEdit]')]);
    await page.click('[id$=gvManagedAPList] th input[type=checkbox]');
    check('the managed-AP list\'s all box chooses its AP', await page.inputValue('[id$=hfSelectedDev]') === '00:00:5e:00:53:52');
    await page.click('[id$=btnSaveAndApply]');
    const applied = await failedTaskShown(page);
    const relisted = ((await page.textContent('[id$=gvManagedAPList]').catch(() => '')) || '');
    check('saving the managed-AP list ends with the stand-in\'s answer and the list shown again', applied && relisted.includes(ap.DeviceName)
        && await page.isVisible('[id$=ibtnEdit]'), relisted.replace(/\s+/g, ' ') + ' ' + await page.textContent('#noticeBox').catch(() => ''));

    // The AP's detail, of an AP the controller reports radios but no status of.
    await Promise.all([page.waitForNavigation(), page.click('[id$=gvManagedAPList] [id$=ibtnView]')]);
    const detail = await Promise.all(['DevicePageManagedAPTab1_hlDeviceName', 'DevicePageManagedAPTab1_lblIP', 'ManagedAPRadioInfoControl1_lblChannel']
        .map(id => page.textContent('#divApDetailInfo [id$=' + id + ']').catch(() => '')));
    check('the managed AP\'s detail shows its device fields and its radio', await page.isVisible('#divApDetailInfo')
        && detail.join() === [ap.DeviceName, ap.IP, '6'].join(), JSON.stringify(detail));
    const title = await page.textContent('.ui-dialog:has(#divApDetailInfo) .ui-dialog-title').catch(() => '');
    check('the managed AP\'s detail is titled with the site\'s device-detail text', title === text('Global_Link_DeviceDetail'), title);
    // The AP's second radio chosen in the detail.
    await page.selectOption('#divApDetailInfo [id$=ManagedAPRadioInfoControl1_ddlRadio]', '2');
    const channel = await page.waitForFunction(() => $('#divApDetailInfo [id$=ManagedAPRadioInfoControl1_lblChannel]').text() === '11', null, { timeout: 15000 })
        .then(() => true, () => false);
    check('choosing the AP\'s second radio shows its values in the detail', channel && await page.isVisible('#divApDetailInfo'),
        await page.textContent('#divApDetailInfo [id$=ManagedAPRadioInfoControl1_lblChannel]').catch(() => ''));

    await page.click('[id$=imgIP]');
    const ips = ((await page.textContent('[id$=gvIPList]').catch(() => '')) || '').trim();
    check('the AP-discovery settings open with the controller\'s settings', await page.isVisible('[id$=btnAddIP]')
        && await page.isChecked('[id$=cbIPDiscovery]') && ips.includes('127.0.0.60'), ips);

    // An address out of range is stopped by the IP control's own check, before any postback.
    for (const [i, part] of ['10', '77', '2', '300'].entries()) {
        await page.fill('[id$=IP1_TxtIP' + (i + 1) + ']', part);
    }
    await page.evaluate(() => { window.e2eSamePage = true; });
    await page.click('[id$=btnAddIP]');
    const invalid = ((await page.textContent('[id$=IP1_LabInvalidIP]').catch(() => '')) || '').trim();
    check('an address out of range gets the IP control\'s message without a postback', invalid === text('IPControl_InvalidIP')
        && await page.isVisible('[id$=IP1_LabInvalidIP]') && await page.evaluate(() => window.e2eSamePage === true), page.url() + ' ' + invalid);

    for (const [i, part] of ['127', '0', '0', '60'].entries()) {
        await page.fill('[id$=IP1_TxtIP' + (i + 1) + ']', part);
    }
    await Promise.all([page.waitForNavigation(), page.click('[id$=btnAddIP]')]);
    const msg = ((await page.textContent('[id$=lblIP1Msg]').catch(() => '')) || '').trim();
    check('an address already in the AP-discovery list gets the control\'s message', msg === text('DevicePageDiscoverTab_ipExistMsg')
        && await page.isVisible('[id$=lblIP1Msg]'), msg);

    await page.fill('[id$=IP1_TxtIP4]', '61');
    await Promise.all([page.waitForNavigation(), page.click('[id$=btnAddIP]')]);
    await page.click('[id$=lbtnSaveIP]');
    const saved = await failedTaskShown(page);
    const listed = ((await page.textContent('[id$=gvIPList]').catch(() => '')) || '').trim();
    check('saving a new AP-discovery IP ends with the stand-in\'s answer and the IP list', saved && listed.includes('127.0.0.60')
        && await page.isHidden('[id$=lblIPStatus]'), page.url() + ' ' + listed + ' ' + await page.textContent('#noticeBox').catch(() => ''));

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
    const page = await browser.newPage();
    try {
        page.setDefaultTimeout(60000);
        tasksModel();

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
        await maintenance(page);
        await systemSettings(page);
        await customDashboards(page);
        await users(page);
        await sensorSettings(page);
        await sensorRules(page);
        await monitorPages(page);
        await topology(page);
        await panelViews(page);
        await devices(page);
        await tasks(page);
        await deviceTabs(page);
        await reports(page);
        await deviceLogs(page);
        await deviceSensors(page);
        await deviceSensorProfile(page);
        await sensorProfilePages(page);
        await taskSchedules(page);
        await taskLists(page);
        await deviceWireless(page);
        await wirelessBoard(page);
        await deviceServices(page);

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
        check('the test ran to its end', false, e.stack + '\n(on ' + page.url() + ')');
    } finally {
        await browser.close();
    }
    console.log(passed + ' passed, ' + failed + ' failed');
    process.exit(failed === 0 ? 0 : 1);
})();
