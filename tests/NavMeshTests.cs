/*
 * Bakes surfaces through a WorldBounds2d extension and checks the bake box and sources, the
 * provider's order after disable and re-add, and the box drawn after fitting to tilemaps. Scene
 * objects pile up in a static list, so tilemaps from one test stay visible to later ones.
 */
using System;
using NavMeshPlus.Components;
using NavMeshPlus.Extensions;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Tilemaps;
using Xunit;

public class NavMeshTests
{
    static NavMeshSurface Bake(int area = 0, bool floor = true, int mode = 0)
    {
        var surface = new GameObject().AddComponent<NavMeshSurface>();
        var bounds = surface.gameObject.AddComponent<WorldBounds2d>();
        (bounds.size, bounds.addWalkableFloor) = (new Vector3(-20, 10, 0), floor);
        (surface.defaultArea, surface.collectObjects) = (area, (CollectObjects)mode);
        surface.BuildNavMesh();
        return surface;
    }

    [Theory, InlineData(3, true, 0), InlineData(1, true, 0), InlineData(3, false, 0), InlineData(3, true, 1)]
    public void BakeWidensAreaOrKeepsVolumeAndAddsFloorUnlessNotWalkableOrOff(int area, bool floor, int volume)
    {
        var data = Bake(area, floor, volume).navMeshData;
        var size = new Vector3(20, 10, 0.01f);
        // Outside mode 1 the box must match the floor size even when no source is collected, so it
        // cannot come from the sources alone.
        Assert.Equal(new Bounds(Vector3.zero, volume == 1 ? new Vector3(10, 10, 10) : size), data.sourceBounds);
        Assert.Equal(area == 1 || !floor ? 0 : 1, data.sources.Count);
        Assert.All(data.sources, f => Assert.Equal((NavMeshBuildSourceShape.Box, size, area), (f.shape, f.size, f.area)));
    }

    [Fact]
    public void ExtensionsKeepOrderAndLeaveOnDisable()
    {
        var a = Bake().GetComponent<WorldBounds2d>();
        var b = a.gameObject.AddComponent<WorldBounds2d>();
        var c = a.gameObject.AddComponent<WorldBounds2d>();
        a.SendMessage("OnDisable");
        var list = a.GetComponent<NavMeshSurface>().NavMeshExtensions;
        list.Add(a, -1);
        // The disabled a left the list, so re-adding it with order -1 must place it ahead of b and
        // c, which keep the order they were added in.
        Assert.Equal((3, a, b, c), (list.Count, list[0], list[1], list[2]));
    }

    [Fact]
    public void FitToTilemapsSkipsEmptyOnesAndGizmoDrawsTheFit()
    {
        var output = new System.IO.StringWriter();
        Console.SetOut(output);
        new GameObject().AddComponent<Tilemap>();
        var tilemap = new GameObject().AddComponent<Tilemap>();
        tilemap.transform.position = new Vector3(5, 0, 0);
        tilemap.cellBounds.size = new Vector3Int(20, 10, 1);
        tilemap.localBounds = new Bounds(new Vector3(4, 3, 0), new Vector3(8, 6, 0));
        var bounds = Bake().GetComponent<WorldBounds2d>();
        bounds.FitToTilemaps();
        bounds.SendMessage("OnDrawGizmosSelected");
        // Expected from the filled tilemap only: center x is 5 + 4 = 9 from its position plus
        // local center, and the size is (8, 6) with depth 1; the empty tilemap adds nothing.
        Assert.Equal("wire cube center (9, 3, 0) size (8, 6, 1)", output.ToString().Trim());
    }
}
