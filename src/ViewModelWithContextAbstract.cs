using EZData;

/// <summary>
/// A view model whose bindings read a data context of its own. Setting Context hands it to the
/// bindings under the screen.
/// </summary>
public abstract class ViewModelWithContextAbstract : VMHistoryAware
{
	private Context context;

	public Context Context
	{
		get { return context; }
		set
		{
			context = value;
			var root = GetComponent<NguiRootContext>();
			if (root != null)
				root.SetContext(value);
		}
	}
}
