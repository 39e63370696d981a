// Stand-in for the administrator's SMTP server: smtp-server keeping each message it receives as
// a file <time>-<n>.eml in a folder.
// Usage: node smtp.js <port> <folder>
const fs = require('fs');
const { SMTPServer } = require('smtp-server');

const [port, folder] = process.argv.slice(2);
let received = 0;
new SMTPServer({
    authOptional: true,
    disabledCommands: ['STARTTLS'],
    onData(stream, session, callback) {
        const file = fs.createWriteStream(`${folder}/${Date.now()}-${++received}.eml`);
        stream.pipe(file);
        file.on('finish', () => callback());
    }
}).listen(port, 'localhost');
