# Stand-in for Rhino's rhinoscriptsyntax, which no registry serves: only what facade_placer.py calls.
# Each prompt is answered by a line on stdin; a surface is four corners, bilinear over 0..1.
import math

panels = []


class filter(object):
    surface = 8


def _ask(prompt):
    print(prompt)
    return input().strip()


def GetObject(message, filter):
    line = _ask(message)
    if not line:
        return None
    return [tuple(float(c) for c in corner.split(",")) for corner in line.split()]


def GetReal(message, number, minimum):
    line = _ask("{0} <{1}>".format(message, number))
    value = float(line) if line else number
    return value if value >= minimum else None


def SurfaceDomain(surface, direction):
    return 0.0, 1.0


def EvaluateSurface(surface, u, v):
    a, b, c, d = surface
    return tuple(a[k] * (1 - u) * (1 - v) + b[k] * u * (1 - v) + c[k] * u * v + d[k] * (1 - u) * v
                 for k in range(3))


def Distance(point1, point2):
    return math.dist(point1, point2)


def AddSrfPt(points):
    panels.append(points)
    print("AddSrfPt " + " ".join(",".join("%g" % c for c in p) for p in points))
    return len(panels) - 1
