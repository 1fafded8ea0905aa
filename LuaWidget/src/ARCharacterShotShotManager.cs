/*
 * Manages the camera-position markers for one shot. CreateCameraShots clears all children and
 * instantiates one marker per configured camera under this object. TryPickFocus raycasts from the
 * screen centre through the exercise camera against the CharacterPhysics layer, ShotOnce removes
 * the marker that was hit, and GetNearestShot moves _TargetCamera onto the closest marker.
 * _ShotsList holds the live markers, so a shot is complete when the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class ARCharacterShotShotManager : MonoBehaviour 
{
    public GameObject _PrefabShotHead;
    List<GameObject> _ShotsList = new List<GameObject>();
    Vector2 _ScreenCenterPoint = Vector2.zero;
    public Camera _TargetCamera;

	void Start () 
    {
        // This uses integer division of the screen size, so a 1081-pixel width gives a centre x of
        // 540.
        _ScreenCenterPoint.x = Screen.width / 2;
        _ScreenCenterPoint.y = Screen.height / 2;
	}
	
	void Update () 
    {
	
	}

    public GameObject TryPickFocus()
    {
        ARCharacterShotExercise exercise = GameStateController.Instance.GetCurrentExercise<ARCharacterShotExercise>();
        RaycastHit hit;

        string[] layerNames =  new string[] { "CharacterPhysics"};
        LayerMask mask = LayerMask.GetMask(layerNames);
        Camera c = exercise.mMonoCamera.GetComponent<Camera>();

        bool b = Physics.Raycast(c.ScreenPointToRay(_ScreenCenterPoint), out hit, float.PositiveInfinity, mask);

        // Only objects whose name contains ShotsHead count; any other hit on the layer returns
        // null.
        if (b && hit.collider.gameObject.name.Contains("ShotsHead"))
        {
            return hit.collider.gameObject;
        }

        return null;
    }

    public bool ShotOnce()
    {
        GameObject go = TryPickFocus();

        if (go != null && this._ShotsList.Contains(go))
        {
            this._ShotsList.Remove(go);
            GameObject.DestroyImmediate(go);
        }

        // Returns true only when no markers remain, whether or not this call removed one.
        if (this._ShotsList.Count > 0)
        {
            return false;
        }

        return true;
    }

    public void CreateCameraShots(ARCharacterShotConfig.ShotData data)
    {
        ClearShots();

        foreach (var v in data._CameraList)
        {
            GameObject go = GameObject.Instantiate(_PrefabShotHead);
            go.transform.parent = this.transform;
            go.transform.localPosition = v._Postion;
            go.transform.localRotation = v._Rotation;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);

            _ShotsList.Add(go);
        }
    }

   public GameObject GetNearestShot(GameObject camgo)
    {
        // Starting at float.MaxValue lets any finite distance replace it, so the first marker
        // seeds the search.
        float max_val = float.MaxValue;
        GameObject go = null;

        foreach (var shot in _ShotsList)
        {
            float _Dist = Vector3.Distance(camgo.transform.position, shot.transform.position);

            if (_Dist < max_val)
            {
                go = shot;
                max_val = _Dist;
            }
        }

        _TargetCamera.transform.position = go.transform.position;
        _TargetCamera.transform.rotation = go.transform.rotation;

        return go;
    }

    public void ClearShots()
    {
        List<Transform> tlist = new List<Transform>();

        // Children are gathered first because destroying them while indexing would shift
        // childCount and the child indices.
        for (int i = 0; i < this.transform.childCount; i++)
        {
            tlist.Add(this.transform.GetChild(i));
        }

        foreach (var t in tlist)
        {
            GameObject.DestroyImmediate(t.gameObject);
        }

        _ShotsList.Clear();
    }
}
