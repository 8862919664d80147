using EZData;

/// <summary>
/// A customization screen whose data context is any Context: setting Context gives it to the
/// bindings under the screen as soon as it is set, and again each time the layer is shown.
/// </summary>
public class VMCustomizationBase : VMCustomizationBase<Context>
{
	public Context Context
	{
		get { return context; }
		set
		{
			context = value;
			if (RootContext != null)
				RootContext.SetContext(value);
		}
	}
}
