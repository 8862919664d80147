using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[ExecuteInEditMode]
public class AnimationSoundInitializer : MonoBehaviour {

	void OnEnable (){
		if(!Options.IsSoundEnabled)
			return;

		// Passing true also initializes sounds on inactive child objects.
		AnimationSound[] soundClips = gameObject.GetComponentsInChildren<AnimationSound>(true);
		
		for(int i=0; i<soundClips.Length; i++){
			soundClips[i].Init();
		}
	}
	
}
