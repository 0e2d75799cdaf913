#!/usr/bin/env bash
# Starts, on 127.0.0.1, the stand-ins for the servers and devices the program talks to (only those
# not already running): the stand-in HTTP server of stubs/Servidor (port 8071), an sshd serving
# SFTP (port 2222), an SMTP sink (port 2525, messages kept in /tmp/ventas/correo) and CUPS with
# PDF printer queues. Installs the Debian packages they need when missing.
set -euo pipefail
cd "$(dirname "$0")/.."
estado=/tmp/ventas/servicios
usuario=sftpventas
impresoras="PDF"
mkdir -p "$estado" /tmp/ventas/remisiones /tmp/ventas/cfdi

escucha() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
espera() { for _ in $(seq 1 60); do escucha "$1" && return 0; sleep 1; done; echo "$2 no responde en el puerto $1" >&2; exit 1; }

need=()
for p in openssh-server python3-aiosmtpd cups printer-driver-cups-pdf; do
  dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "ok installed" || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends "${need[@]}" >/dev/null
fi

# Stand-in HTTP server (CONTPAQi web service, SignalR hub, PAC, QR images).
if ! escucha 8071; then
  dotnet build stubs/Servidor/Servidor.csproj --disable-build-servers -v q -nologo >/dev/null
  (cd stubs/Servidor; nohup dotnet bin/Debug/net10.0/Servidor.dll >"$estado/servidor.log" 2>&1 &)
  espera 8071 "El servidor sustituto"
fi

# SFTP: a local user whose files are /tmp/ventas/sftp (QR images under releases/, documents under sello/).
if ! escucha 2222; then
  id "$usuario" >/dev/null 2>&1 || useradd -M -d /tmp/ventas/sftp -s /usr/sbin/nologin "$usuario"
  echo "$usuario:$usuario" | chpasswd
  mkdir -p /tmp/ventas/sftp/releases/pv/qr /tmp/ventas/sftp/sello /run/sshd
  chown -R "$usuario" /tmp/ventas/sftp
  install -m 600 stubs/sftp/ssh_host_ed25519_key "$estado/ssh_host_ed25519_key"
  cat >"$estado/sshd_config" <<EOF
ListenAddress 127.0.0.1
Port 2222
HostKey $estado/ssh_host_ed25519_key
PidFile $estado/sshd.pid
UsePAM no
PasswordAuthentication yes
KbdInteractiveAuthentication no
AllowUsers $usuario
Subsystem sftp internal-sftp
ForceCommand internal-sftp
EOF
  /usr/sbin/sshd -f "$estado/sshd_config" -E "$estado/sshd.log"
  espera 2222 "sshd"
fi

# SMTP sink: each message lands as a file in /tmp/ventas/correo/new.
if ! escucha 2525; then
  nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox /tmp/ventas/correo >"$estado/smtp.log" 2>&1 &
  espera 2525 "El buzón SMTP"
fi

# CUPS with cups-pdf queues named as the stored printer rows; the PDFs land in ~/PDF.
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  mkdir -p /run/cups
  /usr/sbin/cupsd
  espera 631 "CUPS"
fi
for q in $impresoras; do
  lpstat -p "$q" >/dev/null 2>&1 || lpadmin -p "$q" -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
done
