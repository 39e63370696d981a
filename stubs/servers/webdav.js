// Stand-in for ownCloud's WebDAV endpoint, https://<host>/owncloud/remote.php/webdav:
// webdav-server serving a folder to one user over https.
// Usage: node webdav.js <port> <folder> <user> <password> <key.pem> <cert.pem>
const fs = require('fs');
const https = require('https');
const webdav = require('webdav-server').v2;

const [port, folder, user, password, key, cert] = process.argv.slice(2);
const root = '/owncloud/remote.php/webdav';
const users = new webdav.SimpleUserManager();
const privileges = new webdav.SimplePathPrivilegeManager();
privileges.setRights(users.addUser(user, password, false), '/', ['all']);
const server = new webdav.WebDAVServer({
    requireAuthentification: true,
    httpAuthentication: new webdav.HTTPBasicAuthentication(users, 'ownCloud'),
    privilegeManager: privileges,
    rootFileSystem: new webdav.PhysicalFileSystem(folder)
});

// Like ownCloud, GET on an existing folder answers 200; webdav-server alone answers 405.
server.beforeRequest((ctx, next) => {
    if (ctx.request.method !== 'GET')
        return next();
    ctx.getResource((e, resource) => resource.type((e, type) => {
        if (type && type.isDirectory) {
            ctx.setCode(200);
            ctx.exit();
        } else
            next();
    }));
});

https.createServer({ key: fs.readFileSync(key), cert: fs.readFileSync(cert) }, (request, response) => {
    if (request.url.startsWith(root)) {
        request.url = request.url.substring(root.length) || '/';
        server.executeRequest(request, response, root);
    }
    else {
        response.statusCode = 404;
        response.end();
    }
}).listen(port, 'localhost');
