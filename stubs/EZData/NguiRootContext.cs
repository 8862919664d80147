// Stand-in for the EZData plug-in (NData): the data context at the root of a view, where its bindings' paths start.
public class NguiRootContext : NguiDataContext
{
}
