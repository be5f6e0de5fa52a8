#!/usr/bin/env python3
"""Rewrites the exclusion lists: build/excludes.py [part ...] (default: every part).

Compiles the named parts whole (-p:TryPart), then puts each file that has a compile error into its
part's list (build/exclude/<part>.props), and builds again until the build is clean. A part's list is
made anew from its errors, so a file that compiles now leaves the list by itself. The hand-kept lists
build/exclude/<part>.keep.props (second copies of a type, which always stay out) are left alone."""
import os, re, subprocess, sys

here = os.path.dirname(os.path.abspath(__file__))
root = os.path.dirname(here)
parts = sorted(d for d in os.listdir(root) if re.match(r"\d{3}_", d))
chosen = sys.argv[1:] or parts
err = re.compile(r"^(?:\d+>)?(.+?)\(\d+,\d+\): error (CS\d+)")
line = re.compile(r'^\s*#line \d+ "(.+)"', re.M)
mapped = {}  # a view's path named by #line -> the .cs file that holds it
for p in parts:
    for d, _, fs in os.walk(os.path.join(root, p)):
        for f in fs:
            if f.endswith(".cs"):
                with open(os.path.join(d, f), encoding="utf-8", errors="replace") as h:
                    for m in line.finditer(h.read()):
                        mapped[os.path.join(d, m.group(1))] = os.path.join(d, f)

def build(try_parts):
    arg = "all" if set(try_parts) == set(parts) else ";".join(try_parts)
    out = subprocess.run(["dotnet", "build", os.path.join(here, "Jalnotec.csproj"), "-p:TryPart=" + arg,
                          "-clp:NoSummary", "-v:q", "-nologo"], capture_output=True, text=True).stdout
    files, other = {}, set()
    for line in out.splitlines():
        m = err.match(line.strip())
        if m:
            path = mapped.get(m.group(1), m.group(1))
            files.setdefault(os.path.relpath(os.path.abspath(path), root), set()).add(m.group(2))
        elif ": error " in line:
            other.add(line.strip())
    return files, other

def write(part, files):
    path = os.path.join(here, "exclude", part + ".props")
    if not files:
        if os.path.exists(path):
            os.remove(path)
        return
    lines = ['    <Compile Remove="$(Root)%s" />' % f for f in sorted(files)]
    with open(path, "w") as f:
        f.write("<Project>\n  <ItemGroup>\n" + "\n".join(lines) + "\n  </ItemGroup>\n</Project>\n")

# ambiguous reference or call, missing compiler-required member, member ambiguity, type in two places
SECONDARY = {"CS0104", "CS0121", "CS0229", "CS0433", "CS0656"}
out = {p: set() for p in chosen}
while True:
    for p in chosen:
        write(p, out[p])
    files, other = build([])
    for line in sorted(other):
        print(line)
    new = {f for f in files if f.split("/")[0] in out and f not in out[f.split("/")[0]]}
    rest = set(files) - new
    # Errors that another file may cause (a broken or second definition) wait until no file with a
    # plain error of its own is left, so the file that causes them goes out first.
    primary = {f for f in new if files[f] - SECONDARY}
    new = primary or new
    for f in sorted(rest):
        print("error outside the chosen parts:", f)
    print("excluded %d, new errors in %d files" % (sum(map(len, out.values())), len(new)), flush=True)
    if not new:
        break
    for f in new:
        out[f.split("/")[0]].add(f)
sys.exit(1 if files or other else 0)
