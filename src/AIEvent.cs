/*
 * Counts down an AI car's remaining laps as it crosses the finish line and reports a failed game
 * to the UI once they run out. The lap count comes from the mission table at index currentLevel -
 * 1, so level 1 reads index 0. The readyFinish flag makes one crossing count once: touching the
 * finish line clears it, and touching the "ready finish" trigger sets it again.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AIEvent : MonoBehaviour
{

    Mission missionData;
    UIManager m_UIManager;
    int lap;

    bool readyFinish;
    // Use this for initialization
    void Start()
    {
        missionData = new Mission();
        lap = missionData.lapMission[PlayerPrefs.GetInt("currentLevel") - 1];
        m_UIManager = GameObject.FindGameObjectWithTag("uimanager").GetComponent<UIManager>();
        readyFinish = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag.Equals("finishline") && readyFinish)
        {
            // With lap = 2, crossings take it to 1, then 0, then -1, and that third crossing marks
            // the game failed; any later crossing calls the failure again without changing lap.
            if (lap >= 0)
            {
                lap--;
            }
            if (lap < 0)
            {
                m_UIManager.SetGameStatusFailed(true);
            }
            readyFinish = false;
        }
        if (col.gameObject.tag.Equals("ready finish"))
        {
            readyFinish = true;
        }
    }
}
