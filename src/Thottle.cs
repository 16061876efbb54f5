/*
 * Holds helpers for hooking pointer callbacks to an EventTrigger on the player's throttle control.
 * AddEventTrigger wraps an action as a trigger entry; the pointer methods only log.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.Vehicles.Car;
public class Thottle : MonoBehaviour {
	[SerializeField]
	EventTrigger m_EventTrigger;
	[SerializeField]
	CarUserControl carUserControl;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Each call appends a new entry, so registering the same action twice for one event type runs
	/// it twice.
	/// </summary>
	void AddEventTrigger(UnityEngine.Events.UnityAction action, EventTriggerType triggerType){
			EventTrigger.TriggerEvent trigger = new EventTrigger.TriggerEvent();
			trigger.AddListener(eventData => {
					action();
			});
			EventTrigger.Entry entry = new EventTrigger.Entry() { callback = trigger, eventID = triggerType };
			m_EventTrigger.triggers.Add(entry);
	}
	void OnPointerDown(PointerEventData eventData){
		Debug.Log("Down");
	}
	void OnPointerUp(PointerEventData eventData){
		Debug.Log ("UP");
	}
}
