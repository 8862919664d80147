/*
 * Holds the serialized references for one car body: its renderers, paint and window materials,
 * effect and light locators, two environment objects and four wheel slots. AddComponents fills
 * most of these by scanning a root object. Paint and window materials are matched by name, and
 * locators are found by child-name searches. The constructor only allocates Wheels, so the
 * serialized lists and the partMaterials array must already exist before AddComponents appends or
 * indexes into them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVTELIX.Extensions;
using EVTELIX.Network.Thrift.Model;
using UnityEngine;

[Serializable]
public class CarBodyComponents
{
    [SerializeField]
    private List<CarGeometry.MeshRendererCache> meshRenderers;
    [SerializeField]
    private Material[] partMaterials;
    [SerializeField]
    private Material windowMaterial;

    [SerializeField]
    private Transform lightProbeAnchor;
    [SerializeField]
    private Transform driverLocator;
    [SerializeField]
    private Transform hoodFxLocator;
    [SerializeField]
    private List<Transform> exhaustFxLocators;
    [SerializeField]
    private Transform nitroNewYearFxLocator;

    [SerializeField]
    private Transform frontFlareLeftLocator;
    [SerializeField]
    private Transform frontFlareRightLocator;
    [SerializeField]
    private Transform frontLightLeftLocator;
    [SerializeField]
    private Transform frontLightRightLocator;
    [SerializeField]
    private Transform rearLightLocator;

    [SerializeField]
    private List<Transform> flareLocators;
    [SerializeField]
    private List<Transform> lightLocators;

    /// <summary>
    /// Four wheel slots, filled as 0 fl, 1 fr, 2 rl and 3 rr by AddFrontWheels and AddRearWheels.
    /// </summary>
    public CarBodyComponents()
    {
        Wheels = new Wheel[4];
    }

    public IEnumerable<CarGeometry.MeshRendererCache> MeshRenderers => meshRenderers;
    public Material WindowMaterial => windowMaterial;

    public Transform DriverLocator => driverLocator;
    public Transform HoodFxLocator => hoodFxLocator;
    public IEnumerable<Transform> ExhaustFxLocators => exhaustFxLocators;
    public Transform NitroNewYearFxLocator => nitroNewYearFxLocator;

    public Transform FrontFlareLeftLocator => frontFlareLeftLocator;
    public Transform FrontFlareRightLocator => frontFlareRightLocator;
    public Transform FrontLightLeftLocator => frontLightLeftLocator;
    public Transform FrontLightRightLocator => frontLightRightLocator;
    public Transform RearLightLocator => rearLightLocator;

    public IEnumerable<Transform> FlareLocators => flareLocators;
    public IEnumerable<Transform> LightLocators => lightLocators;

    public Wheel[] Wheels { get; private set; }

    /// <summary>
    /// Null entries are skipped, so a null argument never matches.
    /// </summary>
    public bool ContainsPartMaterial(Material material)
    {
        return partMaterials.Any(m => m != null && m == material);
    }

    /// <summary>
    /// The enum value is used as the index; a value past the end of the array gives null instead of
    /// throwing.
    /// </summary>
    public Material GetPartMaterial(CarPart part)
    {
        var index = (int) part;
        return index < partMaterials.Length ? partMaterials[index] : null;
    }

    [SerializeField]
    private GameObject garageEnvironment, raceEnvironment;

    /// <summary>
    /// The two environment objects are toggled together, so only one is active after either call.
    /// </summary>
    public void SetGarageEnvironment()
    {
        garageEnvironment.SetActive(true);
        raceEnvironment.SetActive(false);
    }

    public void SetRaceEnvironment()
    {
        garageEnvironment.SetActive(false);
        raceEnvironment.SetActive(true);
    }

    /// <summary>
    /// Both front wheels are built from the same transform and differ only by the suffix string.
    /// </summary>
    public void AddFrontWheels(Transform transform)
    {
        Wheels[0] = new Wheel(transform, "fl");
        Wheels[1] = new Wheel(transform, "fr");
    }

    public void AddRearWheels(Transform transform)
    {
        Wheels[2] = new Wheel(transform, "rl");
        Wheels[3] = new Wheel(transform, "rr");
    }

    public void AddComponents(GameObject root)
    {
        AddMeshRenderers(root);
        AddLocators(root);
    }

    /// <summary>
    /// Searches inactive children too and caches each renderer with its shared material. A
    /// car-paint material goes into the slot of the part its name matches, and if several renderers
    /// match the same part the last one wins. Any other material whose name contains "Window" is
    /// matched case-sensitively, and the last one found is kept.
    /// </summary>
    private void AddMeshRenderers(GameObject root)
    {
        var renderers = root.GetComponentsInChildren<MeshRenderer>(true);
        for (var index = 0; index < renderers.Length; index++)
        {
            var rend = renderers[index];
            var material = rend.sharedMaterial;
            meshRenderers.Add(new CarGeometry.MeshRendererCache(rend, material));

            if (material != null && CarGeometry.IsCarPaint(material))
            {
                var part = ParseCarPartByMaterial(material.name);
                if (part != null)
                    partMaterials[(int) part] = material;
            }
            else if (material != null && material.name.Contains("Window"))
                windowMaterial = material;

            // Only renderers using this exact shader name get lightProbeAnchor as their probe
            // anchor.
            if (rend.sharedMaterial != null && rend.sharedMaterial.shader.name == "N2O/Cars/CarPaint")
                rend.probeAnchor = lightProbeAnchor;
        }
    }

    /// <summary>
    /// Each front light is looked for under raceEnvironment first and then anywhere under root. A
    /// front light is set only if its locator is still empty and a matching flare locator exists.
    /// The final loop adds every child whose name contains "flare", including the front_flare_left
    /// and front_flare_right children, to both flareLocators and lightLocators.
    /// </summary>
    private void AddLocators(GameObject root)
    {
        foreach (var exhaustFxLocator in root.SlowlyGetAllChildrenByNamePart("vfx_nitro"))
            exhaustFxLocators.Add(exhaustFxLocator.transform);

        var flareLeft = root.SlowlyGetFirstChildByNamePart("front_flare_left");
        if (flareLeft != null)
            frontFlareLeftLocator = flareLeft.transform;

        // This checks the property, so a flare locator assigned through serialization also counts
        // even when no child matched.
        if (frontLightLeftLocator == null && FrontFlareLeftLocator != null)
        {
            var leftLight = raceEnvironment.transform.Find("frontlights_race2");
            var obj       = leftLight != null ? leftLight.gameObject : root.SlowlyGetFirstChildByName("frontlights_race2");
            if (obj != null)
            {
                frontLightLeftLocator = obj.transform;
                AddLightLocator(frontLightLeftLocator);
            }
        }

        var flareRight = root.SlowlyGetFirstChildByNamePart("front_flare_right");
        if (flareRight != null)
            frontFlareRightLocator = flareRight.transform;

        if (frontLightRightLocator == null && FrontFlareRightLocator != null)
        {
            var rightLight = raceEnvironment.transform.Find("frontlights_race1");
            var obj        = rightLight != null ? rightLight.gameObject : root.SlowlyGetFirstChildByName("frontlights_race1");
            if (obj != null)
            {
                frontLightRightLocator = obj.transform;
                AddLightLocator(frontLightRightLocator);
            }
        }

        foreach (var flareLocator in root.SlowlyGetAllChildrenByNamePart("flare"))
        {
            AddFlareLocator(flareLocator.transform);
            AddLightLocator(flareLocator.transform);
        }
    }

    private void AddFlareLocator(Transform flareLocator)
    {
        flareLocators.Add(flareLocator);
    }

    private void AddLightLocator(Transform lightLocator)
    {
        lightLocators.Add(lightLocator);
    }

    /// <summary>
    /// The lowercased name is checked against each CarPart's material name in ascending enum value
    /// order. The first contained match is returned, or null if none match.
    /// </summary>
    private static CarPart? ParseCarPartByMaterial(string name)
    {
        name = name.ToLower();

        foreach (CarPart type in Enum.GetValues(typeof (CarPart)))
        {
            var partName = type.GetMaterialName();
            if (name.Contains(partName))
                return type;
        }
        return null;
    }
}
