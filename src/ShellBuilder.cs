/*
 * Builds a border strip around the open edges of one submesh, working in UV space. Each triangle
 * gives three directed edges (Rib), sorted by start u, and an edge is kept when no other edge
 * shares both UV endpoints. Kept edges are chained into loops. Each loop edge gets a quad that
 * repeats its 3D positions and normals but shifts its UVs outward by texelOffset, with fill quads
 * at corners. Equal vertices are merged within a sliding window before the mesh is built.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ShellBuilder
{
    // Return a shell extracted from the given material's part of this mesh.
    public static Mesh generateForMeshAndMaterialIndex(Mesh mesh, int materialIndex, float texelOffset)
    {
        int[] trianglesSrcArray = mesh.GetTriangles(materialIndex);

        if (mesh.uv.Length == 0)
        {
            return null;
        }

        // One rib per index: a triangle's ribs fill slots i, i+1 and i+2.
        Rib[] ribsArray = new Rib[trianglesSrcArray.Length];

        Vector2[] uvSrcArray = mesh.uv;
        Vector3[] vertexSrcArray = mesh.vertices;
        Vector3[] normalSrcArray = mesh.normals;

        // Every triangle has 3 edges.
        // Create 3 corresponding ribs.
        for (int i = 0; i < trianglesSrcArray.Length; i += 3)
        {
            int i0 = trianglesSrcArray[i];
            int i1 = trianglesSrcArray[i + 1];
            int i2 = trianglesSrcArray[i + 2];

            // Each rib runs from its first to its second UV; the third corner only orients its UV
            // normal away from the triangle.
            ribsArray[i] = new Rib(uvSrcArray[i0], uvSrcArray[i1], uvSrcArray[i2],
                vertexSrcArray[i0], vertexSrcArray[i1],
                normalSrcArray[i0], normalSrcArray[i1]);

            ribsArray[i + 1] = new Rib(uvSrcArray[i2], uvSrcArray[i0], uvSrcArray[i1],
                vertexSrcArray[i2], vertexSrcArray[i0],
                normalSrcArray[i2], normalSrcArray[i0]);

            ribsArray[i + 2] = new Rib(uvSrcArray[i1], uvSrcArray[i2], uvSrcArray[i0],
                vertexSrcArray[i1], vertexSrcArray[i2],
                normalSrcArray[i1], normalSrcArray[i2]);
        }

        // Sort ribs array to speed up search for connections between ribs.
        Array.Sort(ribsArray, new RibComparer());

        List<Rib> nonInternalRibs = new List<Rib>();
        for (int i = 0; i < ribsArray.Length; i++)
        {
            Rib rib = ribsArray[i];
            bool isValid = true;

            // A rib is internal when another rib has the same UV endpoints in either direction;
            // matching uses UVs only, so edges along a UV seam stay as boundary.
            isValid &= checkEdge(rib.tc1, rib.tc2, ribsArray, rib);
            isValid &= checkEdge(rib.tc2, rib.tc1, ribsArray, rib);

            if (isValid)
            {
                nonInternalRibs.Add(rib);
            }
        }

        // Acquire outline polygons by walking from rib to rib according to their connections.
        List<Vertex> outlineVertices = new List<Vertex>();

        // Each pass consumes one chain of connected boundary ribs, so several holes or islands
        // give several loops.
        while (nonInternalRibs.Count > 0)
        {
            List<Rib> outlinePolygons = new List<Rib>();

            Rib firstRib = nonInternalRibs[0];

            outlinePolygons.Add(firstRib);
            nonInternalRibs.Remove(firstRib);

            Rib currentRib = firstRib;
            bool found = true;

            // Greedy walk: take the first remaining rib that starts or ends at the current end UV,
            // flip it if needed, and stop when none touches. The wrap-around index below then
            // closes the chain.
            while (found)
            {
                found = false;
                foreach (Rib checkingRib in nonInternalRibs)
                {
                    // Check if 'checkingRib' is connected to 'currentRib'.
                    // Swap 'checkingRib' if necessary.
                    if (currentRib.tc2 == checkingRib.tc1)
                    {
                        found = true;
                    }
                    else if (currentRib.tc2 == checkingRib.tc2)
                    {
                        found = true;
                        checkingRib.Swap();
                    }

                    if (found)
                    {
                        outlinePolygons.Add(checkingRib);

                        currentRib = checkingRib;
                        break;
                    }
                }

                if (found)
                {
                    // Removal happens after the foreach, because changing a List during its
                    // enumeration throws.
                    nonInternalRibs.Remove(currentRib);
                }
            }

            // Extend outline - walking from one current polygon 'curPoly' to the next one 'nextPoly'
            // there are 3 possibilities:
            // 1) Angle between them is small: only draw 1 quad.
            // 2) Angle between them is large (close to 90 degree): draw 2 quads with 3 new vertices in the middle.
            // 3) Angle between them is close to 180 degree: draw 3 quads with 4 new vertices in the middles.
            for (int i = 0; i < outlinePolygons.Count; i++)
            {
                Rib curPoly = outlinePolygons[i];
                Rib nextPoly = outlinePolygons[(i+1) % outlinePolygons.Count];

                // Add first quad
                Vertex tl = new Vertex(curPoly.tc1, curPoly.pos1, curPoly.normal1);
                // Same positions and normals, with the UV moved along the outward primary axis;
                // with texelOffset 1/256, tc1 (0.5, 0.25) and axis (0, -1) give (0.5, 0.24609375).
                Vertex tl2 = new Vertex(curPoly.tc1 + curPoly.tc_primaryAxis * texelOffset, curPoly.pos1, curPoly.normal1);
                Vertex tr = new Vertex(curPoly.tc2, curPoly.pos2, curPoly.normal2);
                Vertex tr2 = new Vertex(curPoly.tc2 + curPoly.tc_primaryAxis * texelOffset, curPoly.pos2, curPoly.normal2);

                outlineVertices.Add(tl);
                outlineVertices.Add(tr2);
                outlineVertices.Add(tl2);

                outlineVertices.Add(tl);
                outlineVertices.Add(tr);
                outlineVertices.Add(tr2);

                Vector3 mNormal = (nextPoly.normal1 + curPoly.normal2) * 0.5f;
                Vector3 mPos = (nextPoly.pos1 + curPoly.pos2) * 0.5f;

                // Primary axes are unit vectors along u or v, so this dot is -1, 0 or 1 for
                // non-degenerate ribs; 1 needs no corner fill.
                if (Mathf.Abs(Vector2.Dot(curPoly.tc_primaryAxis, nextPoly.tc_primaryAxis)) < 0.5f)
                {
                    // 2)
                    // Add 1 middle quad
                    Vertex tm = new Vertex(curPoly.tc2, mPos, mNormal);
                    // tm2 is offset along both axes, closing the corner between tr2 and the next
                    // rib's offset start tn.
                    Vertex tm2 = new Vertex(curPoly.tc2 + (curPoly.tc_primaryAxis + nextPoly.tc_primaryAxis) * texelOffset, mPos, mNormal);
                    Vertex tn = new Vertex(curPoly.tc2 + nextPoly.tc_primaryAxis * texelOffset, nextPoly.pos1, nextPoly.normal1);

                    outlineVertices.Add(tm);
                    outlineVertices.Add(tr2);
                    outlineVertices.Add(tm2);

                    outlineVertices.Add(tm);
                    outlineVertices.Add(tm2);
                    outlineVertices.Add(tn);
                }
                else if (Vector2.Dot(curPoly.tc_primaryAxis, nextPoly.tc_primaryAxis) < -0.5f)
                {
                    // 3)
                    // Add 2 middle quad
                    Vector2 n = new Vector2(curPoly.tc_primaryAxis.y, -curPoly.tc_primaryAxis.x);

                    // The perpendicular is flipped when it has a negative dot product with either
                    // rib's UV normal.
                    if (Vector2.Dot(n, curPoly.tc_normal) < 0 || Vector2.Dot(n, nextPoly.tc_normal) < 0)
                    {
                        n = -n;
                    }

                    Vertex tm = new Vertex(curPoly.tc2, mPos, mNormal);
                    Vertex tm2 = new Vertex(curPoly.tc2 + (curPoly.tc_primaryAxis + n) * texelOffset, mPos, mNormal);
                    Vertex tm3 = new Vertex(nextPoly.tc1 + (nextPoly.tc_primaryAxis + n) * texelOffset, mPos, mNormal);
                    Vertex tn = new Vertex(nextPoly.tc1 + nextPoly.tc_primaryAxis * texelOffset, nextPoly.pos1, nextPoly.normal1);

                    outlineVertices.Add(tm);
                    outlineVertices.Add(tr2);
                    outlineVertices.Add(tm2);

                    outlineVertices.Add(tm);
                    outlineVertices.Add(tm2);
                    outlineVertices.Add(tm3);

                    outlineVertices.Add(tm);
                    outlineVertices.Add(tm3);
                    outlineVertices.Add(tn);
                }
            }
        }

        // Clone duplicating vertices to compose valid mesh.
        List<Vertex> uniqueVerticesList = new List<Vertex>();
        // fullVertexList holds at most the last 32 entries of uniqueVerticesList, so each vertex
        // is compared only with recent ones.
        List<Vertex> fullVertexList = new List<Vertex>();
        int[] outlineMeshTriangles = new int[outlineVertices.Count];

        for (int i = 0; i < outlineVertices.Count; i++)
        {
            int foundIndex = uniqueVerticesList.Count;
            bool foundFlag = false;
            for (int j = 0; j < fullVertexList.Count; j++)
            {
                if (Vertex.isEqual(outlineVertices[i], fullVertexList[j]))
                {
                    // Window slot j maps to unique index uniqueCount - windowCount + j; with 40
                    // unique vertices and a full window, slot 5 gives 13.
                    foundIndex = uniqueVerticesList.Count - fullVertexList.Count + j;
                    foundFlag = true;
                    break;
                }
            }

            if (!foundFlag)
            {
                fullVertexList.Add(outlineVertices[i]);
                uniqueVerticesList.Add(outlineVertices[i]);

                // A vertex equal to one that has left the window is added again as new.
                if (fullVertexList.Count > 32)
                {
                    fullVertexList.RemoveAt(0);
                }
            }
            outlineMeshTriangles[i] = foundIndex;
        }

        Mesh result = new Mesh();

        Vector3[] fullOutlineMeshVertexArray = new Vector3[uniqueVerticesList.Count];
        Vector3[] fullOutlineMeshNormalArray = new Vector3[uniqueVerticesList.Count];
        Vector2[] fullOutlineMeshUVArray = new Vector2[uniqueVerticesList.Count];
        for (int i = 0; i < uniqueVerticesList.Count; i++)
        {
            fullOutlineMeshVertexArray[i] = uniqueVerticesList[i].position;
            fullOutlineMeshNormalArray[i] = uniqueVerticesList[i].normal;
            fullOutlineMeshUVArray[i] = uniqueVerticesList[i].uv;
        }
        result.vertices = fullOutlineMeshVertexArray;
        result.uv = fullOutlineMeshUVArray;
        result.normals = fullOutlineMeshNormalArray;

        result.SetTriangles(outlineMeshTriangles, 0);

        result.Optimize();

        return result;
    }

    /// <summary>
    /// Returns false when a rib other than ribToIgnore runs from tc1 to tc2. It needs ribsArray
    /// sorted by tc1.x, binary-searches for any rib with equal start u, then checks every rib in
    /// that run.
    /// </summary>
    private static bool checkEdge(Vector2 tc1, Vector2 tc2, Rib[] ribsArray, Rib ribToIgnore)
    {
        // binary search
        int lIndex = 0;
        int rIndex = ribsArray.Length - 1;

        while (true)
        {
            int middle = (lIndex + rIndex) / 2;
            float mid = ribsArray[middle].tc1.x;

            if (tc1.x < mid)
            {
                rIndex = middle - 1;
            }
            else if (tc1.x > mid)
            {
                lIndex = middle + 1;
            }
            else
            {
                // Widens to the whole run of equal tc1.x: each walk overshoots by one and is
                // stepped back.
                lIndex = middle;
                rIndex = middle;

                while (lIndex >= 0 && ribsArray[lIndex].tc1.x == tc1.x) lIndex--;
                lIndex++;

                while (rIndex < ribsArray.Length && ribsArray[rIndex].tc1.x == tc1.x) rIndex++;
                rIndex--;

                for (int i = lIndex; i <= rIndex; i++)
                {
                    // The reference check stops the rib under test from marking itself internal.
                    if (tc1 == ribsArray[i].tc1 && tc2 == ribsArray[i].tc2 && ribsArray[i] != ribToIgnore)
                    {
                        return false;
                    }
                }

                break;
            }
        }

        return true;
    }

    private class Vertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector2 uv;

        public Vertex(Vector2 uv, Vector3 position, Vector3 normal)
        {
            this.uv = uv;
            this.position = position;
            this.normal = normal;
        }

        /// <summary>
        /// Unity's vector == treats vectors within a very small distance as equal.
        /// </summary>
        public static bool isEqual(Vertex lhs, Vertex rhs)
        {
            return lhs.position == rhs.position && lhs.normal == rhs.normal && lhs.uv == rhs.uv;
        }
    }

    /// <summary>
    /// Orders by start u only, which is all checkEdge needs; ribs with equal tc1.x are in no fixed
    /// order.
    /// </summary>
    private class RibComparer : IComparer
    {
        int IComparer.Compare(object lhs, object rhs)
        {
            Rib r1 = lhs as Rib;
            Rib r2 = rhs as Rib;

            if (r1.tc1.x < r2.tc1.x) return -1;
            if (r1.tc1.x > r2.tc1.x) return 1;
            return 0;
        }
    }

    // Represents a single triangle edge.
    private class Rib
    {
        public Vector2 tc1;
        public Vector2 tc2;
        public Vector2 tc_normal;           // normal to 'tc1' - 'tc2' edge.
        public Vector2 tc_primaryAxis;      // dominant axis of 'tc_normal'.
        public Vector3 pos1;
        public Vector3 pos2;
        public Vector3 normal1;
        public Vector3 normal2;

        public Rib(Vector2 uv0, Vector2 uv1, Vector2 uv2,
                    Vector3 p1, Vector3 p2, Vector3 n1, Vector3 n2)
        {
            tc1 = uv0;
            tc2 = uv1;
            pos1 = p1;
            pos2 = p2;
            normal1 = n1;
            normal2 = n2;

            // The 90-degree turn of the edge is flipped if it points toward uv2; edge (0,0)→(1,0)
            // with uv2 (0.5,1) gives (0,1), flipped to (0,-1).
            Vector2 normal = uv1 - uv0;
            normal = new Vector2(-normal.y, normal.x);

            if (Vector2.Dot(normal, uv2 - uv0) > 0) normal = -normal;

            tc_normal = normal.normalized;

            // Keeps the larger component with its sign, with ties going to v; tc_normal (0.6,
            // -0.8) gives (0, -1).
            if (Mathf.Abs(tc_normal.x) > Mathf.Abs(tc_normal.y))
                tc_primaryAxis = new Vector2(tc_normal.x, 0);
            else
                tc_primaryAxis = new Vector2(0, tc_normal.y);

            tc_primaryAxis.Normalize();
        }

        /// <summary>
        /// Reverses direction only; the UV normals stay valid because they depend on the edge line
        /// and the triangle's side.
        /// </summary>
        public void Swap()
        {
            Vector2 tcTmp = tc1;
            tc1 = tc2;
            tc2 = tcTmp;

            Vector3 v = pos1;
            pos1 = pos2;
            pos2 = v;

            v = normal1;
            normal1 = normal2;
            normal2 = v;
        }
    }
}
