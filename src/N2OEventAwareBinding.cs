/*
 * Runs Bind at the moment chosen by bindingEvent: on every enable, once at Start, every frame, or
 * once at the first Update.
 */
using UnityEngine;

public abstract class N2OEventAwareBinding : N2OBinding {
	public enum BindingEvent {
		OnEnable, OnStart, OnUpdate, OnFirstUpdate
	}

    public BindingEvent bindingEvent = BindingEvent.OnEnable;
	private bool beyondFirstUpdate;

	void OnEnable() {
		if (bindingEvent == BindingEvent.OnEnable) Bind();
	}
	
		void Start() {
			if (bindingEvent == BindingEvent.OnStart) Bind();
		}
	
	void Update() {
		if (bindingEvent == BindingEvent.OnUpdate) Bind();
		// The flag is never reset, so with OnFirstUpdate a re-enabled component does not bind
		// again.
		if (bindingEvent == BindingEvent.OnFirstUpdate && !beyondFirstUpdate)
        {
            beyondFirstUpdate = true;
            Bind();
        }
    }
}
