/// <summary>
/// Immutable pair of a brand name and a model list string, both set only in the constructor and
/// exposed through read-only properties.
/// </summary>
class BrandModels
{
    private readonly string brandName;
    private readonly string modelList;

    public BrandModels( string brand, string model )
    {
        brandName = brand;
        modelList = model;
    }

    public string BrandName
    {
        get
        {
            return brandName;
        }
    }

    public string ModelList
    {
        get
        {
            return modelList;
        }
    }
}
