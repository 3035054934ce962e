/*
 * One selectable choice in a form widget, drawn as a radio-button or checkbox sprite on its "Icon"
 * child. BindConfigOption must run before any click or refresh, because it finds that sprite,
 * hooks NGUI click and hover, and stores the option. A click goes through SimulateClick, which
 * updates isActive and dispatches "change" with this view on its own dispatcher, where
 * FormWidgetView listens.
 */
using System;
using UnityEngine;
using strange.extensions.impl;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS {
public class FormOptionView:EventView  {

	private const string OptionsRadioButtonChecked = "radiobutton-checked";
	private const string OptionsRadioButtonUnchecked = "radiobutton-unchecked";
	private const string OptionsCheckBoxChecked = "checkbox-checked";
	private const string OptionsCheckBoxUnchecked = "checkbox-unchecked";
	private const string IconName = "Icon";
	private const string LabelName = "Label";
	private UISprite ui;
	private UILocalize label;
	/// <summary>
	/// Chooses checkbox over radio-button sprites, and makes Activate flip the state rather than
	/// set it.
	/// </summary>
	private bool multiSelect = false;
	public IConfigOption option;
	public bool ReWriteLabel = false;
	public bool isActive = false;


	public FormOptionView() {
	}
	
	public void Init (){
	}

	public void BindConfigOption(IConfigOption _option){
		ui = transform.Find(IconName).gameObject.GetComponent<UISprite>();
		SetupLabel();
		UIEventListener.Get (gameObject).onClick = OnClickNGUI;
		UIEventListener.Get (gameObject).onHover = OnHoverNGUI;
		option = _option;

		// With ReWriteLabel set and a "Label" child present, the localization key becomes the
		// option's Name.
		if (ReWriteLabel && null != label) {
			label.key = option.Name;
		}
	}

	public bool HasBindedOption(){
		return (null != option);
	}

	/// <summary>
	/// Compares by Name and expects an option to be bound.
	/// </summary>
	public bool HasConfigOption(IConfigOption configOption){
		return configOption.Name.Equals (option.Name);
	}

	public void Hide(){
		MySprite.Hide (gameObject);
	}

	public void OnClickNGUI(GameObject go){
		SimulateClick ();
	}	

	/// <summary>
	/// Multi-select toggles the state; single-select only switches it on, never off.
	/// </summary>
	public void SimulateClick(){
		if (multiSelect) {
			Toggle ();
		} else {
			Activate ();
		}

		dispatcher.Dispatch ("change", this);
	}

	public void OnHoverNGUI(GameObject go, bool state){
		if (state) {
			MySprite.showHand();
		} else {
			MySprite.hideHand();
		}
	}

	public void EnableMultiSelect(){
		multiSelect = true;
		refresh ();
	}

	public void DisableMultiSelect(){
		multiSelect = false;
		refresh ();
	}
	
	public void Toggle(){
		if (isActive) {
			Deactivate();
		} else {
			Activate();
		}
	}

	/// <summary>
	/// Example: in multi-select, a checked box that calls Activate becomes unchecked.
	/// </summary>
	public void Activate(){

		if (multiSelect) {
			isActive = !isActive;
		} else {
			isActive = true;
		}

		refresh ();
	}
	
	public void Deactivate(){
		isActive = false;
		refresh ();
	}

	public void refresh(){

		if (multiSelect) {
			if (isActive) {
				ui.spriteName = OptionsCheckBoxChecked;
			} else {
				ui.spriteName = OptionsCheckBoxUnchecked;
			}
	
		} else {
			if (isActive) {
				ui.spriteName = OptionsRadioButtonChecked;
			} else {
				ui.spriteName = OptionsRadioButtonUnchecked;
			}
		}
	}

	/// <summary>
	/// The label is optional; without that child, label stays null.
	/// </summary>
	private void SetupLabel(){
		Transform LabelTransform = transform.Find (LabelName);

		if (null != LabelTransform) {
			label = LabelTransform.GetComponent<UILocalize>();
		}
	}
}
}
