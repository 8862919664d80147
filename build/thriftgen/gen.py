#!/usr/bin/env python3
"""Writes the game's missing Thrift structs, enums and constants in the style of the old C# generator.

usage: gen.py SPEC OUTDIR      (OUTDIR = src/EVTELIX; files go to {Network,Client}/Thrift/Model)
SPEC, one item a line:
  namespace EVTELIX.Network.Thrift.Model       applies to the items after it
  /// <summary>...</summary>                    doc line for the next item
  struct Name {                                  one field a line: "1: i32 fieldName", types bool byte i16
    1: list<Price> prices                        i32 i64 double string binary, enums, structs,
    code: public int amount;                     list<T> set<T> map<K,V>; "code:" lines are copied as members
  }
  partial Name { ... }                           only Isset/Read/Write/Equals/ToString (Name.Protocol.cs), for
                                                 a class whose fields stand in a first-commit file
  enum Name { A  B = 4  C }                      values count on from the previous one, from 0
  const Name { i32 NAME = 5 }                    static fields; other types take a C# initializer
known_enums.txt beside this script lists the enums of the first-commit model files.
"""
import re, sys, os

BASE = {'bool': 'bool', 'byte': 'sbyte', 'i16': 'short', 'i32': 'int', 'i64': 'long',
        'double': 'double', 'string': 'string', 'binary': 'byte[]'}
TTYPE = {'bool': 'Bool', 'byte': 'Byte', 'i16': 'I16', 'i32': 'I32', 'i64': 'I64',
         'double': 'Double', 'string': 'String', 'binary': 'String'}
RW = {'bool': 'Bool', 'byte': 'Byte', 'i16': 'I16', 'i32': 'I32', 'i64': 'I64',
      'double': 'Double', 'string': 'String', 'binary': 'Binary'}

enums = set()

def parse_type(s):
    s = s.replace(' ', '')
    m = re.match(r'^(list|set)<(.*)>$', s)
    if m: return (m.group(1), parse_type(m.group(2)))
    m = re.match(r'^map<(.*)>$', s)
    if m:
        inner, depth = m.group(1), 0
        for i, ch in enumerate(inner):
            depth += ch == '<'; depth -= ch == '>'
            if ch == ',' and depth == 0:
                return ('map', parse_type(inner[:i]), parse_type(inner[i+1:]))
    return s

def cs(t):
    if isinstance(t, tuple):
        if t[0] == 'list': return 'List<%s>' % cs(t[1])
        if t[0] == 'set': return 'THashSet<%s>' % cs(t[1])
        return 'Dictionary<%s, %s>' % (cs(t[1]), cs(t[2]))
    return BASE.get(t, t)

def ttype(t):
    if isinstance(t, tuple): return {'list': 'List', 'set': 'Set', 'map': 'Map'}[t[0]]
    if t in TTYPE: return TTYPE[t]
    return 'I32' if t in enums else 'Struct'

def is_ref(t):
    return isinstance(t, tuple) or t in ('string', 'binary') or (t not in BASE and t not in enums)

class Ctr:
    n = 0
    def next(self):
        Ctr.n += 1
        return Ctr.n

def read_code(t, target, ind, ctr):
    """Lines that read a value of type t into the C# lvalue target (declared already)."""
    I = '\t' * ind
    if isinstance(t, tuple):
        n = ctr.next()
        kind = t[0]
        lines = [I + '{']
        lines.append(I + '\t%s = new %s();' % (target, cs(t)))
        hdr = {'list': 'TList', 'set': 'TSet', 'map': 'TMap'}[kind]
        lines.append(I + '\t%s _%s%d = iprot.Read%sBegin();' % (hdr, kind, n, kind.capitalize()))
        lines.append(I + '\tfor( int _i%d = 0; _i%d < _%s%d.Count; ++_i%d)' % (n, n, kind, n, n))
        lines.append(I + '\t{')
        if kind == 'map':
            lines.append(I + '\t\t%s _key%d;' % (cs(t[1]), n))
            lines.append(I + '\t\t%s _val%d;' % (cs(t[2]), n))
            lines += read_code(t[1], '_key%d' % n, ind + 2, ctr)
            lines += read_code(t[2], '_val%d' % n, ind + 2, ctr)
            lines.append(I + '\t\t%s[_key%d] = _val%d;' % (target, n, n))
        else:
            lines.append(I + '\t\t%s _elem%d;' % (cs(t[1]), n))
            lines += read_code(t[1], '_elem%d' % n, ind + 2, ctr)
            lines.append(I + '\t\t%s.Add(_elem%d);' % (target, n))
        lines.append(I + '\t}')
        lines.append(I + '\tiprot.Read%sEnd();' % kind.capitalize())
        lines.append(I + '}')
        return lines
    if t in RW: return [I + '%s = iprot.Read%s();' % (target, RW[t])]
    if t in enums: return [I + '%s = (%s)iprot.ReadI32();' % (target, t)]
    return [I + '%s = new %s();' % (target, t), I + '%s.Read(iprot);' % target]

def write_code(t, value, ind, ctr):
    I = '\t' * ind
    if isinstance(t, tuple):
        n = ctr.next()
        kind = t[0]
        lines = [I + '{']
        if kind == 'map':
            lines.append(I + '\toprot.WriteMapBegin(new TMap(TType.%s, TType.%s, %s.Count));' % (ttype(t[1]), ttype(t[2]), value))
            lines.append(I + '\tforeach (%s _iter%d in %s.Keys)' % (cs(t[1]), n, value))
            lines.append(I + '\t{')
            lines += write_code(t[1], '_iter%d' % n, ind + 2, ctr)
            lines += write_code(t[2], '%s[_iter%d]' % (value, n), ind + 2, ctr)
        else:
            hdr = 'TList' if kind == 'list' else 'TSet'
            lines.append(I + '\toprot.Write%sBegin(new %s(TType.%s, %s.Count));' % (kind.capitalize(), hdr, ttype(t[1]), value))
            lines.append(I + '\tforeach (%s _iter%d in %s)' % (cs(t[1]), n, value))
            lines.append(I + '\t{')
            lines += write_code(t[1], '_iter%d' % n, ind + 2, ctr)
        lines.append(I + '\t}')
        lines.append(I + '\toprot.Write%sEnd();' % kind.capitalize())
        lines.append(I + '}')
        return lines
    if t in RW: return [I + 'oprot.Write%s(%s);' % (RW[t], value)]
    if t in enums: return [I + 'oprot.WriteI32((int)%s);' % value]
    return [I + '%s.Write(oprot);' % value]

USINGS = ['using System;', 'using System.Collections.Generic;', 'using Thrift;', 'using Thrift.Collections;',
          'using Thrift.Protocol;', 'using Thrift.Transport;', '']

def prop(f): return f[1][0].upper() + f[1][1:]

KEYWORDS = {'class', 'event', 'params', 'object', 'string', 'base', 'operator', 'override', 'default', 'fixed', 'lock', 'checked', 'internal', 'namespace', 'out', 'ref', 'this', 'throw', 'unchecked', 'virtual', 'volatile', 'int', 'long', 'short', 'bool', 'byte', 'double', 'float', 'decimal', 'char', 'is', 'as', 'in', 'new', 'null', 'true', 'false', 'void', 'return', 'case', 'if', 'else', 'for', 'while', 'do', 'switch', 'break', 'continue', 'goto', 'try', 'catch', 'finally', 'using', 'static', 'public', 'private', 'protected', 'const', 'readonly', 'sealed', 'abstract', 'extern', 'interface', 'struct', 'enum', 'delegate', 'explicit', 'implicit', 'typeof', 'sizeof', 'stackalloc', 'unsafe', 'foreach', 'sbyte', 'ushort', 'uint', 'ulong'}

def iss(f): return ('@' if f[1] in KEYWORDS else '') + f[1]

def struct_file(ns, name, fields, doc, partial_rest, extras=()):
    L = list(USINGS)
    if '.Client.' in ns: L.insert(-1, 'using EVTELIX.Network.Thrift.Model;')
    L.append('namespace %s' % ns)
    L.append('{')
    L += ['\t' + d for d in doc]
    if not partial_rest: L.append('\t[Serializable]')
    L.append('\tpublic partial class %s : TBase' % name)
    L.append('\t{')
    if not partial_rest:
        for f in fields:
            L.append('\t\tprivate %s _%s;' % (cs(f[2]), f[1]))
        L.append('')
        for f in fields:
            L += ['\t\tpublic %s %s' % (cs(f[2]), prop(f)), '\t\t{', '\t\t\tget', '\t\t\t{',
                  '\t\t\t\treturn _%s;' % f[1], '\t\t\t}', '\t\t\tset', '\t\t\t{',
                  '\t\t\t\t__isset.%s = true;' % iss(f), '\t\t\t\tthis._%s = value;' % f[1], '\t\t\t}', '\t\t}', '']
    for x in extras:
        L.append('\t\t' + x)
    if extras: L.append('')
    L.append('\t\tpublic Isset __isset;')
    L.append('\t\t[Serializable]')
    L.append('\t\tpublic struct Isset {')
    for f in fields:
        L.append('\t\t\tpublic bool %s;' % iss(f))
    L.append('\t\t}')
    L.append('')
    if not partial_rest:
        L += ['\t\tpublic %s() {' % name, '\t\t}', '']
    ctr = Ctr()
    L += ['\t\tpublic void Read (TProtocol iprot)', '\t\t{', '\t\t\tTField field;', '\t\t\tiprot.ReadStructBegin();',
          '\t\t\twhile (true)', '\t\t\t{', '\t\t\t\tfield = iprot.ReadFieldBegin();', '\t\t\t\tif (field.Type == TType.Stop) { ',
          '\t\t\t\t\tbreak;', '\t\t\t\t}', '\t\t\t\tswitch (field.ID)', '\t\t\t\t{']
    for f in fields:
        L.append('\t\t\t\t\tcase %d:' % f[0])
        L.append('\t\t\t\t\t\tif (field.Type == TType.%s) {' % ttype(f[2]))
        if isinstance(f[2], tuple):
            L += read_code(f[2], prop(f), 7, ctr)
        else:
            L += read_code(f[2], prop(f), 7, ctr)
        L += ['\t\t\t\t\t\t} else { ', '\t\t\t\t\t\t\tTProtocolUtil.Skip(iprot, field.Type);', '\t\t\t\t\t\t}', '\t\t\t\t\t\tbreak;']
    L += ['\t\t\t\t\tdefault: ', '\t\t\t\t\t\tTProtocolUtil.Skip(iprot, field.Type);', '\t\t\t\t\t\tbreak;', '\t\t\t\t}',
          '\t\t\t\tiprot.ReadFieldEnd();', '\t\t\t}', '\t\t\tiprot.ReadStructEnd();', '\t\t}', '']
    L += ['\t\tpublic void Write(TProtocol oprot) {', '\t\t\tTStruct struc = new TStruct("%s");' % name,
          '\t\t\toprot.WriteStructBegin(struc);', '\t\t\tTField field = new TField();']
    for f in fields:
        cond = ('%s != null && __isset.%s' % (prop(f), iss(f))) if is_ref(f[2]) else '__isset.%s' % iss(f)
        L += ['\t\t\tif (%s) {' % cond, '\t\t\t\tfield.Name = "%s";' % f[1], '\t\t\t\tfield.Type = TType.%s;' % ttype(f[2]),
              '\t\t\t\tfield.ID = %d;' % f[0], '\t\t\t\toprot.WriteFieldBegin(field);']
        L += write_code(f[2], prop(f), 4, ctr)
        L += ['\t\t\t\toprot.WriteFieldEnd();', '\t\t\t}']
    L += ['\t\t\toprot.WriteFieldStop();', '\t\t\toprot.WriteStructEnd();', '\t\t}', '']
    L += ['\t\tpublic override bool Equals(object that) {', '\t\t\tvar other = that as %s;' % name,
          '\t\t\tif (other == null) return false;', '\t\t\tif (ReferenceEquals(this, other)) return true;']
    if not fields:
        L.append('\t\t\treturn true;')
    for i, f in enumerate(fields):
        eq = ('TCollections.Equals(%s, other.%s)' if isinstance(f[2], tuple) or f[2] == 'binary'
              else 'System.Object.Equals(%s, other.%s)') % (prop(f), prop(f))
        L.append('\t\t\t%s((__isset.%s == other.__isset.%s) && ((!__isset.%s) || (%s)))%s' %
                 ('return ' if i == 0 else '\t&& ', iss(f), iss(f), iss(f), eq, ';' if i == len(fields) - 1 else ''))
    L += ['\t\t}', '']
    L += ['\t\tpublic override int GetHashCode() {', '\t\t\tint hashcode = 0;', '\t\t\tunchecked {']
    for f in fields:
        h = ('TCollections.GetHashCode(%s)' if isinstance(f[2], tuple) or f[2] == 'binary' else '%s.GetHashCode()') % prop(f)
        if is_ref(f[2]) and not (isinstance(f[2], tuple) or f[2] == 'binary'):
            h = '(%s == null ? 0 : %s)' % (prop(f), h)
        L.append('\t\t\t\thashcode = (hashcode * 397) ^ ((!__isset.%s) ? 0 : %s);' % (iss(f), h))
    L += ['\t\t\t}', '\t\t\treturn hashcode;', '\t\t}', '']
    L += ['\t\tpublic override string ToString() {', '\t\t\tvar __sb = new TStringBuilder("%s(");' % name, '\t\t\tbool __first = true;']
    for f in fields:
        cond = ('%s != null && __isset.%s' % (prop(f), iss(f))) if is_ref(f[2]) else '__isset.%s' % iss(f)
        L += ['\t\t\tif (%s) {' % cond, '\t\t\t\tif(!__first) { __sb.Append(", "); }', '\t\t\t\t__first = false;',
              '\t\t\t\t__sb.Append("%s: ");' % prop(f), '\t\t\t\t__sb.Append(%s);' % prop(f), '\t\t\t}']
    L += ['\t\t\t__sb.Append(")");', '\t\t\treturn __sb.ToString();', '\t\t}', '', '\t}', '}', '']
    return '\n'.join(L)

def enum_file(ns, name, members, doc):
    L = ['namespace %s {' % ns] + ['  ' + d for d in doc] + ['  public enum %s {' % name]
    L += ['    %s = %s,' % m for m in members]
    L += ['  }', '}', '']
    return '\n'.join(L)

def const_file(ns, name, consts, doc):
    L = ['using System.Collections.Generic;', '', 'namespace %s' % ns, '{'] + ['  ' + d for d in doc]
    L += ['  public static class %s' % name, '  {']
    init = []
    for t, n, v in consts:
        ty = parse_type(t)
        if isinstance(ty, tuple) and v.startswith('new '):
            L.append('    public static %s %s = %s;' % (cs(ty), n, v))
        elif isinstance(ty, tuple):
            L.append('    public static %s %s = new %s();' % (cs(ty), n, cs(ty)))
            for item in [x.strip() for x in v.strip('[]').split(',') if x.strip()]:
                init.append('      %s.Add(%s);' % (n, item))
        else:
            L.append('    public static %s %s = %s;' % (cs(ty), n, v))
    if init:
        L += ['    static %s() {' % name] + init + ['    }']
    L += ['  }', '}', '']
    return '\n'.join(L)

def main(spec, outdir):
    ns = 'EVTELIX.Network.Thrift.Model'
    items, doc, cur = [], [], None
    for raw in open(spec):
        line = raw.split('#', 1)[0].strip() if not raw.strip().startswith('///') else raw.strip()
        if not line: continue
        if cur is not None:
            if line == '}':
                items.append(cur); cur = None
            else:
                cur[3].append(line)
            continue
        m = re.match(r'^namespace\s+(\S+)$', line)
        if m: ns = m.group(1); continue
        if line.startswith('///'): doc.append(line); continue
        m = re.match(r'^(struct|partial|enum|const)\s+(\w+)\s*\{\s*(.*?)\s*(\})?$', line)
        if not m: sys.exit('bad line: %r' % line)
        cur = [ns, m.group(1), m.group(2), [m.group(3)] if m.group(3) else [], doc]; doc = []
        if m.group(4): items.append(cur); cur = None
    for ns, kind, name, body, d in items:
        if kind == 'enum': enums.add(name)
    kf = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'known_enums.txt')
    if os.path.exists(kf): enums.update(open(kf).read().split())
    for ns, kind, name, parts, d in items:
        if kind == 'enum':
            mem, val = [], -1
            for p in re.findall(r'(\w+)(?:\s*=\s*(-?\d+))?', ' '.join(parts)):
                val = int(p[1]) if p[1] else val + 1
                mem.append((p[0], val))
            out, fn = enum_file(ns, name, mem, d), name + '.cs'
        elif kind == 'const':
            consts = []
            for p in parts:
                mm = re.match(r'^(\S+?)\s+(\w+)\s*=\s*(.*)$', p)
                consts.append((mm.group(1), mm.group(2), mm.group(3)))
            out, fn = const_file(ns, name, consts, d), name + '.cs'
        else:
            fields, extras = [], []
            for p in parts:
                if p.startswith('code:'): extras.append(p[5:].strip())
            parts = [p for p in parts if not p.startswith('code:')]
            for p in ';'.join(parts).split(';'):
                p = p.strip()
                if not p: continue
                mm = re.match(r'^(\d+):\s*(.+?)\s+(\w+)$', p)
                if not mm: sys.exit('bad field in %s: %r' % (name, p))
                fields.append((int(mm.group(1)), mm.group(3), parse_type(mm.group(2))))
            out = struct_file(ns, name, fields, d, kind == 'partial', extras)
            fn = name + ('.Protocol.cs' if kind == 'partial' else '.cs')
        sub = 'Client' if '.Client.' in ns else 'Network'
        with open(os.path.join(outdir, sub, 'Thrift', 'Model', fn), 'w') as fh:
            fh.write(out)

if __name__ == '__main__':
    main(sys.argv[1], sys.argv[2])
