# -*- coding: utf-8 -*-
import rhinoscriptsyntax as rs


def place_units():
    srf = rs.GetObject("파사드 서피스를 선택하세요", rs.filter.surface)
    if srf is None:
        return None
    unit_w = rs.GetReal("유닛 폭", 1.5, 0.001)
    if unit_w is None:
        return None
    unit_h = rs.GetReal("유닛 높이", 3.0, 0.001)
    if unit_h is None:
        return None

    u0, u1 = rs.SurfaceDomain(srf, 0)
    v0, v1 = rs.SurfaceDomain(srf, 1)
    origin = rs.EvaluateSurface(srf, u0, v0)
    width = rs.Distance(origin, rs.EvaluateSurface(srf, u1, v0))
    height = rs.Distance(origin, rs.EvaluateSurface(srf, u0, v1))
    cols = int(width / unit_w + 1e-9)
    rows = int(height / unit_h + 1e-9)
    du = (u1 - u0) * unit_w / width
    dv = (v1 - v0) * unit_h / height

    for i in range(cols):
        for j in range(rows):
            u, v = u0 + i * du, v0 + j * dv
            rs.AddSrfPt([rs.EvaluateSurface(srf, u, v), rs.EvaluateSurface(srf, u + du, v),
                         rs.EvaluateSurface(srf, u + du, v + dv), rs.EvaluateSurface(srf, u, v + dv)])
    return cols * rows


count = place_units()
if count is None:
    print("Facade Unit Placer: 취소되었습니다.")
else:
    print("Facade Unit Placer: 유닛 {0}개를 배치했습니다.".format(count))
