#!/usr/bin/env python3
"""Recompute build/pending.props: start from the given set (default: none), build, add failing files, repeat.
usage: python3 build/pending.py [--from-scratch]   (run in the repository root)
--from-scratch: start from an empty list (try every file); default: start from the current list."""
import re, subprocess, sys, os
root = os.getcwd()
P = 'build/pending.props'
def read():
    if not os.path.exists(P): return []
    return re.findall(r'<Compile Remove="([^"]+)"', open(P).read())
def write(files):
    files = sorted(set(files))
    with open(P, 'w') as f:
        f.write('<Project>\n  <!-- First-commit files that do not compile yet; this list only shrinks. -->\n  <ItemGroup>\n')
        for x in files: f.write(f'    <Compile Remove="{x}" />\n')
        f.write('  </ItemGroup>\n</Project>\n')
start = [] if '--from-scratch' in sys.argv else read()
write(start)
cur = set(start)
for it in range(60):
    r = subprocess.run(['dotnet', 'build', 'Game.csproj', '-nologo', '-clp:NoSummary', '-v:q'], capture_output=True, text=True)
    out = r.stdout + r.stderr
    errs = re.findall(r'^(.*?)\(\d+,\d+\): error (CS\d+)', out, re.M)
    bad = set()
    other = []
    for path, code in errs:
        rel = os.path.relpath(path.strip(), root).replace('\\', '/')
        if rel.startswith('src/'):
            bad.add(rel)
        else:
            other.append((rel, code))
    if other:
        print('errors outside first-commit files:'); [print(' ', o) for o in sorted(set(other))[:50]]
    if r.returncode == 0 and not bad:
        print(f'green with {len(cur)} pending'); break
    if not bad:
        print(out[-3000:]); sys.exit(1)
    cur |= bad
    write(cur)
    print(f'iteration {it}: +{len(bad)} -> {len(cur)} pending', flush=True)
