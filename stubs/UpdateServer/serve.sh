#!/usr/bin/env bash
# A STAND-IN for the JalviLia update server, not the real one: Debian's vsftpd serving a folder
# on loopback as ftp://127.0.0.1/ (the UpdateServerAddress of JalviLia.JalviLia/Properties/
# Resources.resx), with the one login the program sends, FTP_USERNAME / FTP_PASSWORD, checked by
# PAM's pam_userdb against a file made here. Runs in the foreground until stopped (as root: it
# writes /etc/pam.d/jalvilia-updates and listens on port 21).
#
#   bash stubs/UpdateServer/serve.sh FOLDER
#
# FOLDER holds what the program downloads: updater.exe (dotnet build stubs/Updater, from
# stubs/Updater/bin/Debug) and the assembly files named by the System.VersionControl rows.
set -euo pipefail
dir=$(realpath "${1:?usage: serve.sh FOLDER}")
if ! command -v vsftpd > /dev/null || ! command -v db_load > /dev/null; then
    DEBIAN_FRONTEND=noninteractive apt-get install -y vsftpd db-util
fi

run=$(mktemp -d)
printf 'FTP_USERNAME\nFTP_PASSWORD\n' > "$run/logins.txt"
db_load -T -t hash -f "$run/logins.txt" "$run/logins.db"
cat > /etc/pam.d/jalvilia-updates <<EOF
auth required pam_userdb.so db=$run/logins
account required pam_userdb.so db=$run/logins
EOF
mkdir -p /var/run/vsftpd/empty
chmod -R a+rX "$dir"

# The login is a virtual user mapped to the local "ftp" account, read-only, kept inside FOLDER.
cat > "$run/vsftpd.conf" <<EOF
listen=YES
listen_address=127.0.0.1
background=NO
anonymous_enable=NO
local_enable=YES
guest_enable=YES
guest_username=ftp
pam_service_name=jalvilia-updates
local_root=$dir
chroot_local_user=YES
allow_writeable_chroot=YES
write_enable=NO
seccomp_sandbox=NO
secure_chroot_dir=/var/run/vsftpd/empty
xferlog_enable=YES
vsftpd_log_file=$run/vsftpd.log
EOF
echo "serving $dir as ftp://127.0.0.1/ (FTP_USERNAME / FTP_PASSWORD); log: $run/vsftpd.log"
exec vsftpd "$run/vsftpd.conf"
