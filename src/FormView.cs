/*
 * Builds a configuration form from its child objects and publishes the chosen values. Init binds
 * the config's non-empty fields, in order, to child FormWidgetViews and hooks every child
 * FormSubmitView. It then sets single or multi-select mode, applies defaults and, deferred through
 * MyTimer, subscribes to widget changes. A submit creates a new config from each widget's active
 * options and dispatches it as "submit" on the context dispatcher. Widget changes are
 * re-dispatched as "change" with the form on its own dispatcher, and Refresh applies an existing
 * config to the bound widgets by field name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.impl;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace CoreNS {
public class FormView:EventView {

	public delegate void FormChangeDelegate (FormOptionView option);
	private IConfigDefinition config;
	/// <summary>
	/// Index of the next config field to bind; it is shared across BindFieldToWidget calls and only
	/// moves forward.
	/// </summary>
	private int fieldBindCount = 0;
	private List<FormWidgetView> widgets;
	/// <summary>
	/// Widgets left without a field; HideNonUsedWidgetsAndOptions hides them.
	/// </summary>
	private List<FormWidgetView> unactiveWidgets; 
	private	List<FormSubmitView> submits;

	public FormView() {
	}

	[Inject (ContextKeys.CONTEXT_DISPATCHER)]
	public IEventDispatcher contextDispatcher { get; set; }

	/// <summary>
	/// Defaults to multi-select.
	/// </summary>
	public FormView Init (IConfigDefinition _config){
		Init (_config, true);
		return this;
	}

	public FormView Init (IConfigDefinition _config, bool enableMultiSelect){
		config = _config;
		widgets = new List<FormWidgetView> ();
		unactiveWidgets = new List<FormWidgetView> ();
		submits = new List<FormSubmitView> ();
		BindFieldsToWidgets ();
		StartListeningSubmits();

		if (enableMultiSelect) {
			EnableMultiSelect();
		} else {
			DisableMultiSelect ();
		}

		SetDefaultValues ();

		MyTimer.Defer (() => {
			StartListeningChanges ();
		});

		return this;
	}

	public FormView Refresh(IConfigDefinition _config) {
		// Fields without a matching widget are skipped, and widgets without a matching field are
		// left unchanged.
		_config.GetFields().ForEach((IConfigField field) => { 
			FormWidgetView widget = widgets.Find((FormWidgetView widgetNode) => {
				return widgetNode.HasConfigField(field);
			});

			if (null != widget) {
				widget.Refresh(field);
			}
		});

		return this;
	}
	 
	public void HideNonUsedWidgetsAndOptions(){
		foreach(FormWidgetView widget in widgets){
			widget.HideNonUsedOptions();
		}

		foreach(FormWidgetView widget in unactiveWidgets){
			widget.Hide();
		}
	}

	public void EnableMultiSelect(){
		foreach(FormWidgetView widget in widgets){
			widget.EnableMultiSelect();
		}
	}

	public void DisableMultiSelect(){
		foreach(FormWidgetView widget in widgets){
			widget.DisableMultiSelect();
		}
	}

	public void SetDefaultValues(){
		foreach(FormWidgetView widget in widgets){
			widget.SetDefaultValues();
		}
	}

	/// <summary>
	/// Returns at once when Init never ran, because submits is created there.
	/// </summary>
	public void RemoveListeners() {
		if (null == submits) {
			return;
		}
		
		foreach (FormSubmitView submit in submits) {
			if(null != submit.dispatcher) {
				submit.dispatcher.RemoveListener ("submit", OnSubmit);
			}
		}
	}

	public IConfigDefinition GetConfig() {
		return CreateConfig ();
	}

	private void OnSubmit(IEvent evt)
	{
		IConfigDefinition config = CreateConfig ();
		contextDispatcher.Dispatch("submit", config);
	}

	/// <summary>
	/// Null before Init; otherwise one field per bound widget, holding only that widget's active
	/// options.
	/// </summary>
	private IConfigDefinition CreateConfig() {
		if (null == widgets) {
			return null;
		}

		IConfigDefinition myConfig = new ConfigDefinition();

		foreach (FormWidgetView widget in widgets) {
			myConfig.AddField(widget.CreateConfigField());
		}

		return myConfig;
	}

	private void BindFieldsToWidgets() {
		for (int i = 0; i < this.transform.childCount; i++) {
			FormWidgetView widget = this.transform.GetChild (i).GetComponent<FormWidgetView> ();
			BindFieldToWidget(widget);
		}

		ValidateWidgetViewsNumber ();
	}

	private void StartListeningChanges() {
		widgets.ForEach((FormWidgetView widget) => {
			widget.AddListenerToOnChange(OnFormChange);
		});
	}

	public void OnFormChange(FormOptionView option) {
		dispatcher.Dispatch("change", this);
	}

	private void StartListeningSubmits() {
		for (int i = 0; i < this.transform.childCount; i++) {
			FormSubmitView submit = this.transform.GetChild (i).GetComponent<FormSubmitView> ();
			StartListeningSubmit(submit);
		}

		ValidateWidgetViewsNumber ();
	}

	private void StartListeningSubmit(FormSubmitView submit) {
		if(null == submit) {
			return;
		}

		submits.Add (submit);
		submit.dispatcher.AddListener ("submit", OnSubmit);
	}

	/// <summary>
	/// Example: with fields [A, empty, B] and three widget children, the first widget gets A and
	/// the second skips the empty field and gets B. The third finds no field and goes to
	/// unactiveWidgets.
	/// </summary>
	private void BindFieldToWidget(FormWidgetView widget) {
		if(null == widget) {
			return;
		}

		if(null == config.GetField(fieldBindCount)) {
			unactiveWidgets.Add(widget);
			return;
		}

		IConfigField field = config.GetField(fieldBindCount);

		while (field.IsEmpty ()) {
			fieldBindCount++;
			field = config.GetField(fieldBindCount);
			if(null == field) {
				break;
			}
		}


		if(null != field && !field.IsEmpty()) {
			widget.BindConfigField(field);
			fieldBindCount++;
			widgets.Add(widget);
		}else{
			unactiveWidgets.Add(widget);
		}
	}

	/// <summary>
	/// Counts the non-empty fields and only traces a message when fewer widgets were bound; binding
	/// carries on.
	/// </summary>
	private void ValidateWidgetViewsNumber() {
		int fieldsNumber = 0;
		foreach (IConfigField field in this.config.GetFields()) {
			if (!field.IsEmpty ()) {
				fieldsNumber++;
			}
		}
		if (widgets.Count < fieldsNumber) {
			Log.Trace ("There are less Fields Widget Views (" + fieldsNumber
								+ ") than widgets(" + widgets.Count + ") on Form ");
		}
	}		
}
}
