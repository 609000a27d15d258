/*
 * Renames an equipment preset slot. SetDetails must run before the modal is enabled, because
 * OnEnable seeds the input from the given label. Submitting strips symbols, updates the label and
 * the stored slot name, then closes all modals through a short timer, which OnDisable stops if it
 * is still pending.
 */
using UnityEngine;

public class UIModalChangePresetName : MonoBehaviour {
	public UIInput nameInput;
	public UILabel presetNameLabel;
	public UILabel charsLeftLabel;
	private int _slotIndex;
	
	private Timer closeModal;
	
	private string strippedText;

	
	
	public void SetDetails(int slotIndex, UILabel label) {
		presetNameLabel = label;
		_slotIndex = slotIndex;
	}

	private void OnEnable(){
		nameInput.defaultText = presetNameLabel.text;
		nameInput.value = presetNameLabel.text;
		
		nameInput.isSelected = true;
	}

	/// <summary>
	/// Shows the label's text length over 15, so "Tank" gives "4/15".
	/// </summary>
	private void UpdateCharsLeftLabel(){
		int lenght = 15;
			lenght = nameInput.label.text.Length;
		charsLeftLabel.text =  lenght + "/15";
	}

	public void OnValueChanged(){
		UpdateCharsLeftLabel();
	}

	private void OnDisable(){
		if (closeModal != null) {
			closeModal.Stop();
		}
	}


	public void SubmitPresetName(){
		strippedText = NGUIText.StripSymbols(nameInput.value);
		
		presetNameLabel.text = strippedText;
		
		Game.Instance.HeroPresets.LocalEquipmentPresetsNames[_slotIndex] = strippedText;

		
		closeModal = new Timer(0.5f, false, () => {
			UIModal.Instance.HideAll();
		});
		
		StartCoroutine(closeModal.Start());
	}
}
