/*
 * Bindable EZData context holding four crew slots: driver, mechanic, promoter and manager. Each
 * slot is exposed as a Property for UI bindings and as a plain property whose setter dispatches
 * change events to those bindings. The VMCrewMember alias names NDataCrewMember, so every slot
 * holds that type.
 */
using EZData;
using VMCrewMember = NDataCrewMember;

public class NDataCrewContext : Context
{
	readonly Property<VMCrewMember> _privateDriverProperty = new Property<VMCrewMember>();
	readonly Property<VMCrewMember> _privateMechanicProperty = new Property<VMCrewMember>();
	readonly Property<VMCrewMember> _privatePromoterProperty = new Property<VMCrewMember>();
	readonly Property<VMCrewMember> _privateManagerProperty = new Property<VMCrewMember>();
	
	public Property<VMCrewMember> DriverProperty
	{
		get { return _privateDriverProperty; }
	}
	
	public VMCrewMember Driver
	{
		get { return DriverProperty.GetValue(); }
		set { DriverProperty.SetValue(value, cacheOldValueAndDispatchEvents: true); }
	}
	
	public Property<VMCrewMember> MechanicProperty
	{
		get { return _privateMechanicProperty; }
	}
	
	public VMCrewMember Mechanic
	{
		get { return MechanicProperty.GetValue(); }
		set { MechanicProperty.SetValue(value, cacheOldValueAndDispatchEvents: true); }
	}
	
	public Property<VMCrewMember> PromoterProperty
	{
		get { return _privatePromoterProperty; }
	}

	public VMCrewMember Promoter
	{
		get { return PromoterProperty.GetValue(); }
		set { PromoterProperty.SetValue(value, cacheOldValueAndDispatchEvents: true); }
	}
	
	public Property<VMCrewMember> ManagerProperty
	{
		get { return _privateManagerProperty; }
	}

	public VMCrewMember Manager
	{
		get { return ManagerProperty.GetValue(); }
		set { ManagerProperty.SetValue(value, cacheOldValueAndDispatchEvents: true); }
	}
}
