#!/usr/bin/env python3
"""Writes settings/registry.txt into Mono's file registry where a value is not there yet."""
import os, sys, re, html
root = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
# Mono reads HKLM under MONO_REGISTRY_PATH (else /etc/mono/registry), HKCU under HOME
hives = {'HKLM': os.path.join(os.environ.get('MONO_REGISTRY_PATH', '/etc/mono/registry'), 'LocalMachine'),
         'HKCU': os.path.expanduser('~/.mono/registry/CurrentUser')}
for line in open(os.path.join(root, 'settings', 'registry.txt')):
    if not line.strip() or line.startswith('#'):
        continue
    hive, key, name, typ, value = line.rstrip('\n').split('|')
    value = value.replace('@ROOT@', root)
    folder = os.path.join(hives[hive], *key.lower().split('\\'))
    os.makedirs(folder, exist_ok=True)
    path = os.path.join(folder, 'values.xml')
    text = open(path).read() if os.path.exists(path) else '<values>\n</values>\n'
    if re.search(r'<value name="%s"' % re.escape(html.escape(name)), text):
        continue
    entry = '<value name="%s" type="%s">%s</value>\n' % (html.escape(name), typ, html.escape(value))
    open(path, 'w').write(text.replace('</values>', entry + '</values>'))
# data/exchange: the Exchange store stand-in (public folders, mailboxes)
for d in ('data', 'data/pending', 'data/pickup', 'data/history', 'data/reports', 'data/ascomponents', 'data/exchange/public', 'data/exchange/mbx', 'logs', 'help'):
    os.makedirs(os.path.join(root, d), exist_ok=True)
# the schemas from which the ADODB stand-in makes the history and mail-backup databases
import shutil
for schema in ('PP4_History.sql', 'PP4Backup.sql'):
    if not os.path.exists(os.path.join(root, 'data', schema)):
        shutil.copy(os.path.join(root, 'settings', schema), os.path.join(root, 'data'))
# the message reports' stylesheets, in the folder XsltPath names
if not os.path.exists(os.path.join(root, 'data', 'xslt')):
    shutil.copytree(os.path.join(root, 'settings', 'xslt'), os.path.join(root, 'data', 'xslt'))
