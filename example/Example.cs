/*
 * Bakes a surface carrying a WorldBounds2d extension in two collect modes and prints each bake
 * area and source. It then fits the bounds to the scene's tilemaps, prints the fitted box and
 * draws it.
 */
#:project ../src/NavMesh2d.csproj
using NavMeshPlus.Components;
using NavMeshPlus.Extensions;
using UnityEngine;
using UnityEngine.Tilemaps;

var surface = new GameObject().AddComponent<NavMeshSurface>();
var bounds = surface.gameObject.AddComponent<WorldBounds2d>();
bounds.size = new Vector3(-20, 10, 0);
foreach (var mode in new[] { CollectObjects.All, CollectObjects.Volume })
{
    surface.collectObjects = mode;
    surface.BuildNavMesh();
    Console.WriteLine($"{mode}: bake area {surface.navMeshData.sourceBounds}");
    foreach (var source in surface.navMeshData.sources)
        Console.WriteLine($"  {source}");
}

var tilemap = new GameObject().AddComponent<Tilemap>();
tilemap.transform.position = new Vector3(5, 0, 0);
tilemap.cellBounds.size = new Vector3Int(20, 10, 1);
tilemap.localBounds = new Bounds(new Vector3(4, 3, 0), new Vector3(8, 6, 0));
// A second tilemap whose cell bounds stay empty, which the fit is expected to skip.
new GameObject().AddComponent<Tilemap>();
bounds.FitToTilemaps();
Console.WriteLine($"Fit To Tilemaps: {bounds.WorldBounds}");
bounds.SendMessage("OnDrawGizmosSelected");
