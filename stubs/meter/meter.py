#!/usr/bin/env python3
"""Stand-in for a GrassMaster pasture meter (model PRO, II or I) on a serial port.

It talks on its standard input and output, which start.sh joins to a pseudo-terminal. Its memory
holds the paddocks of farm.csv, changed by uploads; what it sends is computed from that memory.
It answers only what GrassTrack sends: $0, $V, $D and $C, $1 paddock records, and $B with the
bootloader's binary frames, which act on a flash memory kept in a file.
"""
import argparse
import csv
import os
import select
import sys
import time

STX, ETX, DLE = 0x0F, 0x04, 0x05
CMD_RBI, CMD_RFM, CMD_EFM, CMD_WFM, CMD_RAF = 0, 1, 3, 4, 8
FLASH_SIZE = 131072
BLOCK_SIZE = 64
BOOTLOADER_START, BOOTLOADER_SIZE, BOOTLOADER_VERSION = 0x000000, 0x0800, (1, 2)
# The calibration equation that version 3 reports with each paddock, and the II's and I's settings.
EQUATION = ('kg', 150, 3.2, '-')
GM2_EQN, FOUL_DM, OFFSET = 2, 1500, 500
SLOTS = {'PRO': 800, 'II': 200, 'I': 120}
# The fields of farm.csv, in the order of a PRO download record.
FIELDS = ['number', 'name', 'area', 'date', 'time', 'soil_cmr', 'air_cmr', 'samples', 'grass_cmr',
          'grass_type', 'dry_matter', 'temperature', 'cover']
EMPTY = dict(zip(FIELDS, ['0', '', '0.0', '00.00.00', '00.00'] + ['0'] * 8))


def crc16(data):
    """The CRC that GrassTrack's CRC.cs computes."""
    crc = 0
    for byte in data:
        crc = ((crc >> 8) & 0xFF) | ((crc << 8) & 0xFF00)
        crc ^= byte
        crc ^= (crc & 0xFF) >> 4
        crc ^= (crc << 12) & 0xFFFF
        crc ^= ((crc & 0xFF) << 5) & 0xFFFF
    return crc


def frame(payload):
    """STX, the payload and its CRC with STX, ETX and DLE escaped, ETX."""
    crc = crc16(payload)
    out = bytearray([STX])
    for byte in bytes(payload) + bytes([crc & 0xFF, crc >> 8]):
        if byte in (STX, ETX, DLE):
            out.append(DLE)
        out.append(byte)
    out.append(ETX)
    return bytes(out)


class Meter:
    def __init__(self, model, version, farm_file, flash_file):
        self.model, self.version, self.flash_file = model, version, flash_file
        with open(farm_file) as f:
            self.paddocks = {int(row['number']): row for row in csv.DictReader(r for r in f if not r.startswith('#'))}
        self.flash = bytearray(b'\xff' * FLASH_SIZE)
        if flash_file and os.path.exists(flash_file):
            with open(flash_file, 'rb') as f:
                self.flash[:] = f.read(FLASH_SIZE).ljust(FLASH_SIZE, b'\xff')
        self.input = bytearray()

    # ---- serial line ----
    def send(self, data):
        os.write(1, data)

    def send_line(self, text):
        self.send(text.encode('latin-1') + b'\r\n')

    def read(self, timeout=None):
        """Bytes that arrived within the timeout (None waits); empty at the end of input."""
        if timeout is not None and not select.select([0], [], [], timeout)[0]:
            return None
        data = os.read(0, 4096)
        if not data:
            sys.exit(0)
        return data

    # ---- normal commands ----
    def run(self):
        while True:
            while b'\n' not in self.input:
                self.input += self.read()
            line, _, rest = bytes(self.input).partition(b'\n')
            self.input = bytearray(rest)
            text = line.decode('latin-1').strip()
            # Bytes before the command, such as the bootloader frames after RAF, are ignored.
            if '$' in text:
                self.command(text[text.index('$'):])

    def command(self, text):
        if text == '$0':
            self.send_line('#0')
        elif text == '$V' and self.model == 'PRO':
            self.send_line('#V' + self.version)
        elif text == '$D':
            self.download()
        elif text.startswith('$1,'):
            self.store(text.split(','))
            self.send_line('#0')
        elif text == '$B' and self.model == 'PRO':
            self.send_line('#B')
            self.bootloader()

    def store(self, fields):
        number, name, area, code = int(fields[1]), fields[2].strip(), round(float(fields[3])) / 10, int(fields[4])
        paddock = self.paddocks.setdefault(number, dict(EMPTY))
        paddock.update(number=str(number), name=name, area=str(area), grass_type=str(code))

    def download_lines(self):
        yield ''
        if self.model == 'PRO':
            yield 'H#,GrassMaster PRO,' + self.version
            columns = 'CSV#,No,Name,Area,Date,Time,SCMR,ARAW,Samples,GCMR,GType,DM,Temp,AVGG'
            yield columns + (',Units,Intercept,Slope,Sign' if self.version.startswith('3') else '')
            for number in range(1, SLOTS['PRO'] + 1):
                p = self.paddocks.get(number, EMPTY)
                record = [number] + [p[key] for key in FIELDS[1:]]
                record[2] = '%.1f' % float(p['area'])
                if self.version.startswith('3'):
                    record += list(EQUATION)
                yield '5#,' + ','.join(str(field) for field in record)
        else:
            number = '2' if self.model == 'II' else '1'
            equation = ' EQN %d' % GM2_EQN if self.model == 'II' else ''
            yield 'GrassMaster %s V%s%s DM %d kg/Ha OFFSET= %d kg/Ha' % (number, self.version, equation, FOUL_DM, OFFSET)
            yield ''
            for pad in range(1, SLOTS[self.model] + 1):
                p = self.paddocks.get(pad)
                yield 'PAD %d    DMT %d    CMR %d' % (pad, int(p['cover']) if p else 0, int(p['grass_cmr']) if p else 0)

    def download(self):
        for line in self.download_lines():
            self.send_line(line)
            time.sleep(0.002)
            data = self.read(0)
            if data:
                self.input += data
                if b'$C' in self.input:
                    self.input = bytearray()
                    return

    # ---- bootloader ----
    def bootloader(self):
        """Reads frames until RAF; a lone STX, with nothing after it, is answered with one STX."""
        payload, started, escaped = bytearray(), False, False
        while True:
            data = self.read(0.03 if started and not payload else None)
            if data is None:  # a lone STX
                self.send(bytes([STX]))
                started = False
                continue
            for byte in data:
                if not started:
                    started = byte == STX
                elif escaped:
                    payload.append(byte)
                    escaped = False
                elif byte == DLE:
                    escaped = True
                elif byte == STX and not payload:
                    continue
                elif byte == ETX:
                    if self.bootloader_command(bytes(payload[:-2])):
                        return
                    payload, started = bytearray(), False
                else:
                    payload.append(byte)

    def bootloader_command(self, payload):
        """Acts on one frame's payload (its CRC taken off); True when the application is started."""
        command = payload[0]
        address = payload[1] | payload[2] << 8 | payload[3] << 16 if len(payload) > 3 else 0
        if command == CMD_RBI:
            self.send(frame(bytes([BOOTLOADER_SIZE & 0xFF, BOOTLOADER_SIZE >> 8]) + bytes(BOOTLOADER_VERSION) +
                            bytes([0, 0, BOOTLOADER_START & 0xFF, (BOOTLOADER_START >> 8) & 0xFF, BOOTLOADER_START >> 16])))
        elif command == CMD_EFM:
            size = payload[5] * BLOCK_SIZE
            self.flash[address:address + size] = b'\xff' * size
            self.save_flash()
            self.send(frame(bytes([CMD_EFM])))
        elif command == CMD_WFM:
            data = payload[6:]
            self.flash[address:address + len(data)] = data
            self.save_flash()
            self.send(frame(bytes([CMD_WFM])))
        elif command == CMD_RFM:
            length = payload[5] | payload[6] << 8
            self.send(frame(bytes(self.flash[address:address + length])))
        elif command == CMD_RAF:
            return True
        return False

    def save_flash(self):
        if self.flash_file:
            with open(self.flash_file, 'wb') as f:
                f.write(self.flash)


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--model', choices=sorted(SLOTS), default='PRO')
    parser.add_argument('--version', help='firmware version (PRO 3.1, II 1.3, I 1.0 when not given)')
    parser.add_argument('--farm', default=os.path.join(here, 'farm.csv'), help='the paddocks the meter starts with')
    parser.add_argument('--flash', help='file that keeps the flash memory')
    args = parser.parse_args()
    version = args.version or {'PRO': '3.1', 'II': '1.3', 'I': '1.0'}[args.model]
    Meter(args.model, version, args.farm, args.flash).run()


if __name__ == '__main__':
    main()
