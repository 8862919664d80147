/*
 * Data-binding contexts for the promoter screen. NDataPromoterContext holds the event entry list,
 * prompt text, promoter crew image and an availability flag, and each NDataContextPromoterEvent
 * holds an icon, a label and an unavailable color. Every value lives in an EZData Property with a
 * typed get/set wrapper, so views bind to the Property while code uses the wrapper.
 */
using EZData;
using UnityEngine;

public class NDataPromoterContext : Context {

	private readonly Collection<NDataContextPromoterEvent> _privateEvents = new Collection<NDataContextPromoterEvent>(false);
	public Collection<NDataContextPromoterEvent> Events {
		get { return _privateEvents; }
	}

	/// <summary>
	/// Each value pairs its Property, which views bind to, with a wrapper that reads through
	/// GetValue and writes through SetValue.
	/// </summary>
	private readonly Property<string> _privatePromptProperty = new Property<string>();
	public Property<string> PromptProperty {
		get { return _privatePromptProperty; }
	}
	
	public string Prompt {
		get { return PromptProperty.GetValue(); }
		set { PromptProperty.SetValue(value); }
	}

	
	private readonly Property<NDataCrewMember> _privatePromoterImageProperty = new Property<NDataCrewMember>();
	public Property<NDataCrewMember> PromoterImageProperty {
		get { return _privatePromoterImageProperty; }
	}
	
	public NDataCrewMember PromoterImage {
		get { return PromoterImageProperty.GetValue(); }
		set { PromoterImageProperty.SetValue(value); }
	}
	
	private readonly Property<bool> _privateEventAvailableProperty = new Property<bool>();
	public Property<bool> EventAvailableProperty {
		get { return _privateEventAvailableProperty; }
	}
	
	public bool EventAvailable {
		get { return EventAvailableProperty.GetValue(); }
		set { EventAvailableProperty.SetValue(value); }
	}
	
}

/// <summary>
/// One entry of NDataPromoterContext.Events.
/// </summary>
public class NDataContextPromoterEvent : Context {
	
	private readonly Property<string> _privateIconProperty = new Property<string>();
	public Property<string> IconProperty {
		get { return _privateIconProperty; }
	}
	
	public string Icon {
		get { return IconProperty.GetValue(); }
		set { IconProperty.SetValue(value); }
	}

	private readonly Property<string> _privateLabelProperty = new Property<string>();
	public Property<string> LabelProperty {
		get { return _privateLabelProperty; }
	}
	
	public string Label {
		get { return LabelProperty.GetValue(); }
		set { LabelProperty.SetValue(value); }
	}

	/// <summary>
	/// Color value bound for the entry's unavailable look.
	/// </summary>
	private readonly Property<Color> _privateUnavailableColorProperty = new Property<Color>();
	public Property<Color> UnavailableColorProperty {
		get { return _privateUnavailableColorProperty; }
	}
	
	public Color UnavailableColor {
		get { return UnavailableColorProperty.GetValue(); }
		set { UnavailableColorProperty.SetValue(value); }
	}
}
