/*
 * One form field whose child FormOptionViews stand for the field's options. BindConfigField pairs
 * the children, in order, with the field's options by index and listens to each child's "change".
 * More option views than options throws, while fewer only warns. On a change, OnActivateOption
 * keeps the selection rule (only the chosen option is active in single-select, and at least one
 * stays active in multi-select) and then calls the FormView delegate. CreateConfigField reads the
 * active options back into a new field of the same type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.impl;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS {
public class FormWidgetView:EventView {

	private IConfigField field = null;
	/// <summary>
	/// Index of the next field option to pair; BindConfigField does not reset it.
	/// </summary>
	private int optionBindCount = 0;
	private bool multiSelect = false;
	/// <summary>
	/// When true, EnableMultiSelect is ignored and each bound option is put into single-select.
	/// </summary>
	public bool forceRadioButton = false;
	private List<FormOptionView> options;
	private bool isBinded = false;
	private FormView.FormChangeDelegate onChange;

	public FormWidgetView() {
	}

	public void BindConfigField(IConfigField _field){
		options = new List<FormOptionView>();
		field = _field;

		for (int i = 0; i < this.transform.childCount; i++) {
			FormOptionView option = this.transform.GetChild (i).GetComponent<FormOptionView>();

			if (null != option) {
				options.Add(option);
				BindOptionToFormOption(option);
			}
		}

		if (optionBindCount != field.GetOptions().Count) {
			MyTrace.Warning ("There are different number of Options Views than field options on " + field.Name + " field");
		}

	}


	public void HideNonUsedOptions(){
		foreach (FormOptionView option in options) {
			if(!option.HasBindedOption()){
				option.Hide();
			}
		}
	}

	/// <summary>
	/// False before binding or when there are no option children.
	/// </summary>
	public bool HasOptions(){
		bool result = false;

		if (null != options && options.Count > 0) {
			result = true;
		}

		return result;
	}

	public bool HasConfigField(IConfigField configField){
		if (field == null) {
			return false;
		}
		return field.Name.Equals (configField.Name);
	}

	/// <summary>
	/// Single-select activates only the first option.
	/// </summary>
	public void SetDefaultValues(){
		if (multiSelect) {
			foreach (FormOptionView option in options) {
				option.Activate();
			}
		} else {
			foreach (FormOptionView option in options) {
				if (option == options[0]) {			
					option.Activate();
				} else {
					option.Deactivate();
				}
			}
		}
	}

	public void EnableMultiSelect(){
		if (forceRadioButton) {
			return;
		}
		multiSelect = true;
		foreach(FormOptionView option in options){
			option.EnableMultiSelect();
		}
	}

	public void DisableMultiSelect(){
		multiSelect = false;
		foreach(FormOptionView option in options){
			option.DisableMultiSelect();
		}
	}

	public void OnOptionChange(IEvent evt) {
		FormOptionView option = evt.data as FormOptionView;
		OnActivateOption (option);
		if (onChange != null) {
			onChange(option);
		}
	}

	/// <summary>
	/// Holds one delegate; a later call replaces the earlier one.
	/// </summary>
	public void AddListenerToOnChange(FormView.FormChangeDelegate onChange) {
		this.onChange = onChange;
	}

	/// <summary>
	/// Each matching option is clicked, which dispatches "change" and runs OnOptionChange. Example:
	/// with options Red, Green and Blue and a field holding Green and Blue, multi-select clears all
	/// and then checks Green and Blue. Single-select ends with Blue alone, because each click
	/// deactivates the rest. If no option ends up active, the first option is switched on, which
	/// needs at least one option view.
	/// </summary>
	public void Refresh(IConfigField configField) {
		List<IConfigOption> configOptions = configField.GetOptions();

		if (multiSelect) {
			DeactivateAllOptions();
		}

		configOptions.ForEach((IConfigOption configOption) => { 
			FormOptionView option = options.Find((FormOptionView optionNode) => {
								return optionNode.HasConfigOption(configOption);
							});
								
			if (null != option) {
				Log.Trace("Refresh: " + field.Name + " - option: " + option.option.Name);

				option.SimulateClick();
			}
		});

		bool atLeastOneOption = options.Exists((FormOptionView optionViewNode) => {
															return optionViewNode.isActive;
														});

		if (!atLeastOneOption) {
			options[0].Activate();
			OnActivateOption(options[0]);
		}
	}

	private void DeactivateAllOptions() {
		options.ForEach((FormOptionView option) => { 
			option.Deactivate(); 
		});
	}

	/// <summary>
	/// Example, multi-select: Red is the only checked option and gets clicked, leaving none
	/// checked, so Activate flips it back on.
	/// </summary>
	private void OnActivateOption(FormOptionView option) {
		
		bool atLeastOneOption = false;

		if (!multiSelect) {
			foreach (FormOptionView optionView in options) {
				if(optionView != option) {
					optionView.Deactivate();
				}
			}
		} else {
			foreach (FormOptionView optionView in options) {
				if(optionView.isActive) {
					atLeastOneOption = true;
				}
			}

			if(!atLeastOneOption) {
				option.Activate();
			}
		}
	}
	
	public void RemoveListeners() {
		if (null == options) {
			return;
		}
		
		foreach (FormOptionView option in options) {
			if(null != option.dispatcher) {
				option.dispatcher.RemoveListener ("change", OnOptionChange);
			}
		}
	}

	/// <summary>
	/// The field type needs a public parameterless constructor; options are added in view order.
	/// </summary>
	public IConfigField CreateConfigField() {
		IConfigField myField = (IConfigField)Activator.CreateInstance(field.GetType());
		
		foreach (FormOptionView option in options) {
			if (option.isActive) {
				myField.AddOption(option.option);
			}
		}

		return myField;
	}

	public void Hide() {
		MySprite.Hide(gameObject);
	}

	private void BindOptionToFormOption(FormOptionView formOption) {
		if (null == formOption) {
			return;
		}

		IConfigOption option = field.GetOption (optionBindCount);

		if (option == null) {
			throw new Exception ("Form Option: '" + formOption.name + "' from widget: '"
				+ this.name + "' does not have data to configurate " + optionBindCount);
		}

		if (formOption != null) {
			formOption.BindConfigOption (option);
			if(forceRadioButton) {
				formOption.DisableMultiSelect ();
			}
			formOption.dispatcher.AddListener ("change", OnOptionChange);
			// Draws the sprite for the option's initial state.
			formOption.refresh ();
			optionBindCount++;
		}
	}			
}
}
