/*
 * Renders a car through a supplied camera, shrinks the image to a large and a small PNG, and
 * stores both under a persistent-data folder named by car id. Thumbnails are later read back as
 * textures, and small ones are cached in memory by car id. Rendering a car by id first drops its
 * cache entry so the next read picks up the new file, then raises OnCarRendered. The Clear methods
 * remove cache entries together with the files. Each render temporarily pulls the camera back for
 * long cars, restores it, and then asks the injected memory cleaner to run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class CarThumbnailRenderer : InjectTarget
{
    /// <summary>
    /// Cars with a length at or above this value get the camera moved one unit backward for the
    /// shot.
    /// </summary>
    private const int BigCarLength = 4900;

    [Inject]
    private MemoryCleaner memoryCleaner;

    /// <summary>
    /// The path ends in a slash, so joined paths contain "//", which ThumbnailFilePath collapses.
    /// </summary>
    public static readonly string APP_THUMBNAILS_PATH = Application.persistentDataPath + "/CarThumbnails/";
    public static readonly string SMALL_SUFFIX = "_small";

    /// <summary>
    /// Render size; the large file halves it to 512x256 and the small file halves that again to
    /// 256x128.
    /// </summary>
    private int renderWidth  = 1024;
    private int renderHeight = 512;

    private int largeWidth   = 512;
    private int largeHeight  = 256;

    private int smallWidth   = 256;
    private int smallHeight  = 128;

    /// <summary>
    /// A missing file is cached as null, and it stays null until Clear or a re-render removes the
    /// entry.
    /// </summary>
    private readonly Dictionary<long, Texture2D> smallThumbnailsCache = new Dictionary<long, Texture2D>(); 

    public event Action<long> OnCarRendered;

    private static void PreparePathIfNotExists(string path)
    {
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
    }

    public void Clear()
    {
        if (Directory.Exists(APP_THUMBNAILS_PATH))
        {
            Directory.Delete(APP_THUMBNAILS_PATH, true);
        }

        smallThumbnailsCache.Clear();
    }

    public void Clear(long carId)
    {
        if (smallThumbnailsCache.ContainsKey(carId))
        {
            smallThumbnailsCache.Remove(carId);
        }
        
        if (Directory.Exists(APP_THUMBNAILS_PATH))
        {
            var tempId = carId + SMALL_SUFFIX;
            var filePath = ThumbnailFilePath(APP_THUMBNAILS_PATH, tempId);
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            tempId = carId.ToString();
            filePath = ThumbnailFilePath(APP_THUMBNAILS_PATH, tempId);
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

        }
    }

    private static string ThumbnailFilePath(string path, string fileName)
    {
        // Example: ".../CarThumbnails/" + "/" + "42_small" + ".png" becomes
        // ".../CarThumbnails/42_small.png"; any other "//" in the path is collapsed too.
        return (path + "/" + fileName + ".png").Replace("//", "/");
    }

    public Texture2D GetSmallThumbnail(EVTELIX.PlayerCars.PlayerCar car)
    {
        if (smallThumbnailsCache.ContainsKey(car.Id))
        {
            return smallThumbnailsCache[car.Id];
        }

        var texture = LoadThumbnail(car.Id + SMALL_SUFFIX);
        smallThumbnailsCache[car.Id] = texture;

        return texture;
    }
    
    public bool IsCarThumbnailsExists(long carId)
    {
        var tempId = carId + SMALL_SUFFIX;
        var file = ThumbnailFilePath(APP_THUMBNAILS_PATH, tempId);
        bool smallExists = File.Exists(file);

        tempId = carId.ToString();
        file = ThumbnailFilePath(APP_THUMBNAILS_PATH, tempId);
        bool bigExists = File.Exists(file);

        return smallExists && bigExists;
    }


    public Texture2D LoadLargeThumbnail(EVTELIX.PlayerCars.PlayerCar car)
    {
        return LoadThumbnail(car.Id.ToString());
    }


    private Texture2D LoadThumbnail(string name)
    {
        string filePath = ThumbnailFilePath(APP_THUMBNAILS_PATH, name);
        if (File.Exists(filePath))
        {
            // LoadImage resizes the texture to the PNG's own dimensions, so the 0x0 starting size
            // does not matter.
            var tex1 = new Texture2D(0, 0);
            tex1.LoadImage(File.ReadAllBytes(filePath));

            return tex1;
        }
        
        return null;
    }

    public void RenderAndSaveThumbnail(long carId, int carLength, Camera camera)
    {
        smallThumbnailsCache.Remove(carId);

        RenderAndSaveThumbnail(APP_THUMBNAILS_PATH, carId.ToString(), carLength, camera);

        if (OnCarRendered != null)
        {
            OnCarRendered(carId);
        }
    }

    public void RenderAndSaveThumbnail(string path, string fileName, int carLength, Camera camera)
    {
        // The position is saved before the pull-back so it can be restored right after Render; the
        // shift affects only this shot.
        var cameraPos = camera.transform.position;
        if (carLength >= BigCarLength)
        {
            // Rotating the forward axis gives the camera's unit viewing direction, and subtracting
            // it moves the camera one world unit backward.
            var forwardVector = camera.transform.rotation * Vector3.forward;
            camera.transform.position -= forwardVector;
        }

        PreparePathIfNotExists(path);
        
        var tex = Render(renderWidth, renderHeight, camera);        
        camera.transform.position = cameraPos;
        
        // Scaling happens in place, so the small file is derived from the already halved 512x256
        // image and must be written after the large one.
        TextureScale(tex, largeWidth, largeHeight);
        File.WriteAllBytes(ThumbnailFilePath(path, fileName),  tex.EncodeToPNG());
        
        TextureScale(tex, smallWidth, smallHeight);
        File.WriteAllBytes(ThumbnailFilePath(path, fileName + SMALL_SUFFIX),  tex.EncodeToPNG());

        memoryCleaner.CleanMemory();
    }

    public void RenderAndSave(string path, string fileName, Camera camera, int width, int height)
    {
        PreparePathIfNotExists(path);
        
        var tex = Render(width, height, camera);
        File.WriteAllBytes(ThumbnailFilePath(path, fileName),  tex.EncodeToPNG());

        memoryCleaner.CleanMemory();
    } 

    private Texture2D Render(int width, int height, Camera camera)
    {
        // This temporary target has a 16-bit depth buffer and is released once its pixels are in
        // the texture.
        var rt = RenderTexture.GetTemporary(width, height, 16);
        var tex = new Texture2D(width, height, TextureFormat.ARGB32, false);

        camera.targetTexture = rt;
        camera.Render();
        rt.CopyTo(tex);

        // Clearing the target lets the camera render to the screen again.
        camera.targetTexture = null;
        RenderTexture.ReleaseTemporary(rt);

        return tex;
    }

    private void TextureScale(Texture2D tex, int newWidth, int newHeight)
    {
        // A box filter: each source pixel is added to the destination pixel found by integer
        // division, and samples counts the hits. For 1024 to 512, x 0 and 1 map to 0 and x 2 and 3
        // map to 1, so each output pixel averages 4 inputs. Every destination pixel needs at least
        // one sample, so the target must not exceed the source size.
        Color[] texColors = tex.GetPixels();
        Color[] newColors = new Color[newWidth * newHeight];
        int[] samples = new int[newWidth * newHeight];

        for (int y = 0; y < tex.height; y++)
        {
            int thisY = y * newHeight / tex.height;
            for (int x = 0; x < tex.width; x++)
            {
                int thisX = x * newWidth / tex.width;
                newColors[thisY * newWidth + thisX] += texColors[y * tex.width + x];
                ++samples[thisY * newWidth + thisX];
            }
        }

        for (var i = 0; i < samples.Length; i++)
        {
            newColors[i] = newColors[i]/samples[i];
        }

        // Resize discards the old contents, SetPixels fills the averaged colors, and Apply uploads
        // them.
        tex.Resize(newWidth, newHeight);
        tex.SetPixels(newColors);
        tex.Apply();
    }
}
