using UnityEngine;

/// <summary>
/// The map ground: a window of 6 x 4 tiles around the player, each tile a flat quad of boxSize with
/// one texture. Map tile (col, row) covers x in [col, col+1) * boxSize and, row 0 being the top of the
/// map, z in [colCount-row-1, colCount-row) * boxSize. Tile k = (i+2)*6 + (j+2), for rows i = -2..1 and
/// columns j = -2..3, shows column coreX+j of row coreY+i; one that falls outside the map is hidden.
/// </summary>
public class Map_multiTexAB3 : MonoBehaviour
{
    public int rowCount;   // tiles along x
    public int colCount;   // tiles along z
    public float boxSize;
    public MeshRenderer[] tiles;

    public static Map_multiTexAB3 S_Caratade(Transform parent)
    {
        var go = new GameObject("Map_multiTexAB3");
        go.transform.SetParent(parent, false);
        var map = go.AddComponent<Map_multiTexAB3>();
        map.tiles = new MeshRenderer[24];
        for (int k = 0; k < map.tiles.Length; k++)
        {
            var tile = new GameObject("tile_" + k);
            tile.transform.SetParent(go.transform, false);
            tile.transform.localEulerAngles = new Vector3(90, 0, 0);
            map.tiles[k] = tile.AddComponent<MeshRenderer>();
            map.tiles[k].material = new Material(Shader.Find("Unlit/Texture"));
        }
        return map;
    }

    public void S_Init(int rowCount, int colCount, float boxSize)
    {
        this.rowCount = rowCount;
        this.colCount = colCount;
        this.boxSize = boxSize;
        foreach (MeshRenderer tile in tiles)
        {
            tile.transform.localScale = new Vector3(boxSize, boxSize, 1);
        }
    }

    public void S_SetTexture(int coreX, int coreY, Texture2D[] textures)
    {
        for (int i = -2; i < 2; i++)
        {
            for (int j = -2; j < 4; j++)
            {
                int k = (i + 2) * 6 + (j + 2);
                int col = coreX + j;
                int row = coreY + i;
                MeshRenderer tile = tiles[k];
                tile.transform.localPosition = new Vector3(boxSize * (col + 0.5f), 0, boxSize * (colCount - row - 0.5f));
                tile.material.mainTexture = textures[k];
                tile.gameObject.SetActive(col >= 0 && col < rowCount && row >= 0 && row < colCount);
            }
        }
    }
}
