/*
 * Builds a character's look from loaded assets: it loads a base model, keeps its skeleton and
 * Animator, and then loads each avatar part as a separate asset whose renderers are moved onto
 * that skeleton. Skinned parts are rebound to the base bones by name, and head-mounted mesh parts
 * are placed under the live head using a cleared head copy as their pose reference. Parts start
 * hidden; once CurrentAvatar reports nothing loading, the renderers collected in
 * _WillRemoveRenderers are destroyed, everything is shown and the completion callback fires.
 * StartLoadBaseModel must finish before ChangeAvatar or ResetAvatar, because the part placement
 * needs mCharacterAnimator, HeadTransform and HeadTransformClone, which only OnLoadedBaseModel
 * sets.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllStarProto;
using RootMotion.FinalIK;
using System.Linq;
 
public class CharacterAvatarBehavior : CharacterMemberBaseBehavior
{
    /// <summary>
    /// When false, Awake takes the Animator from a CharacterMoveController already among the
    /// children instead of waiting for a base model load.
    /// </summary>
    public bool mDynamicLoad = false;

    [HideInInspector]
    public Animator mCharacterAnimator;

    [HideInInspector]
    public CharacterEntireAvater CurrentAvatar = new CharacterEntireAvater();

    /// <summary>
    /// Role config saved by StartLoadBaseModel; LoadFaceEyes reads its bundle, asset, face and eye
    /// names from here.
    /// </summary>
    [HideInInspector]
    sCRole mRoleConfig;

    /// <summary>
    /// Non-null while a base model load is pending; StartLoadBaseModel uses it as a busy flag and
    /// OnLoadedBaseModel clears it after invoking it.
    /// </summary>
    BaseLoader<CharacterLoader>.OnLoadedDelegate LoadBaseModelCallback = null;

    /// <summary>
    /// Invoked once by WaitForCombineMesh after all parts and materials finish, then cleared.
    /// </summary>
    BaseLoader<CharacterLoader>.OnLoadedDelegate LoadModelCompletedCallback = null;

    [HideInInspector]
    public Transform HeadTransform = null;

    /// <summary>
    /// Cleared copy of the original head bone, parented to this object, used as the local frame
    /// when moving head parts onto the live head.
    /// </summary>
    [HideInInspector]
    Transform HeadTransformClone = null;

    /// <summary>
    /// Child path from the loaded model root to the head bone; GetHeadTransform falls back to
    /// scene-wide name searches when it misses.
    /// </summary>
    string HeadPath = "DeformationSystem/Root_M/BackA_M/Chest_M/Neck_M/Head_M";

    /// <summary>
    /// Renderers detached from the skeleton and waiting to be destroyed after the next set of parts
    /// loads; AddWillClearRenderer appends to it across calls.
    /// </summary>
    Renderer[] _WillRemoveRenderers;

    void Awake()
    {
        //默认自已带avatar
        if (!mDynamicLoad)
        {
            CharacterMoveController tmc = GetComponentInChildren<CharacterMoveController>();
            if (tmc != null)
            {
                mCharacterAnimator = tmc.gameObject.GetComponent<Animator>();
            }
        }
    }
    void OnDestroy()
    {
        // Stops WaitForCombineMesh and ClearRenderer so they do not touch parts of a destroyed
        // object.
        StopAllCoroutines();
    }

    public void StartLoadBaseModel(sCRole cr, List<sEquip> eqs, BaseLoader<CharacterLoader>.OnLoadedDelegate callback, BaseLoader<CharacterLoader>.OnLoadedDelegate allcallback = null)
    {
        //将原来的head销毁，不然会增了读表的次数
        if (HeadTransformClone != null)
        {
            // Runs before the busy check below, so even a rejected second call destroys the
            // current head copy and overwrites _CurrentRoleConfig.
            DestroyImmediate(HeadTransformClone.gameObject);
        }
       
        CurrentAvatar._CurrentRoleConfig = cr;

        // Only one base load can be pending; the callback field doubles as the in-progress flag.
        if (LoadBaseModelCallback != null)
        {
            ATrace.Log("A BaseModel Command Is Running! Cann't Do it Twice!");
            return;
        }

        mRoleConfig = cr;
        LoadBaseModelCallback = callback;
        LoadModelCompletedCallback = allcallback;

        string bundle = string.Empty;
        string asset = string.Empty;
        // Only a gender of "male" or "female" starts a load; any other value clears both callbacks
        // and nothing is loaded, so neither callback is ever invoked.
        if (mRoleConfig.gender == "male")
        {
            // The equipment list travels as the loader's callback parameter and comes back as
            // callbackparam in OnLoadedBaseModel.
            BaseLoader<CharacterLoader>.Instance.StartLoad(mRoleConfig.bundlename, mRoleConfig.assetname, OnLoadedBaseModel, eqs);
        }
        else if (mRoleConfig.gender == "female")
        {
            BaseLoader<CharacterLoader>.Instance.StartLoad(mRoleConfig.bundlename, mRoleConfig.assetname, OnLoadedBaseModel, eqs);
        }
        else
        {
            LoadBaseModelCallback = null;
            LoadModelCompletedCallback = null;
        }
    }


    List<CharacterAvaterPartData> EquipList2PartDataList(List<sEquip> seqs)
    {
        List<CharacterAvaterPartData> tresult = new List<CharacterAvaterPartData>();
        // Each equip becomes one part: suits are looked up with GetCSuit by cid, single items with
        // Get. An empty input yields an empty list.
        foreach (sEquip se in seqs)
        {
            CharacterAvaterPartData tData = null;
            if (se.isSuit)
            {
                tData = new CharacterAvaterPartData(Singleton<EquipConfig>.Instance.GetCSuit(se.cid));
            }
            else
            {
                tData = new CharacterAvaterPartData(Singleton<EquipConfig>.Instance.Get(se.cid));
            }
            tresult.Add(tData);
        }
        return tresult;
    }

    void ResetPart(List<sEquip> seqs)
    {
        List<CharacterAvaterPartData> tresult = EquipList2PartDataList(seqs);

        if (tresult != null)
        {
            // SetPart here replaces the avatar's part list, unlike AddPart/RemovePart used by the
            // SetPart method below.
            CurrentAvatar.SetPart(tresult);
        }
    }


    void SetPart(List<sEquip> seqs, bool isload = true)
    {

        List<CharacterAvaterPartData> tresult = EquipList2PartDataList(seqs);

        if (tresult != null)
        {
            // isload chooses between adding these parts to the avatar and removing them from it.
            if (isload)
            {
                CurrentAvatar.AddPart(tresult);
            }
            else
            {
                CurrentAvatar.RemovePart(tresult);
            }
        }
        else
        {
            ATrace.LogError("SetPartOnce Eq Null :CharacterAvatarBehavior");
        }
    }

    public void ChangeAvatar(List<sEquip> seqs,bool isload)
    {
        if (seqs != null)
        {
            SetPart(seqs,isload);
        }
        // Runs even when seqs is null, so every part currently in the avatar is requested again.
        StartLoadAllAvatar();
    }

    public void ResetAvatar(List<sEquip> seqs)
    {
        if (seqs != null)
        {
            ResetPart(seqs);
        }

        StartLoadAllAvatar();
    }

    void OnLoadedBaseModel(object go, object callbackparam)
    {
        // A failed base load reports null to the caller and frees the busy flag; the completion
        // callback is left set and is not called.
        if (go == null)
        {
            if (LoadBaseModelCallback != null)
            {
                LoadBaseModelCallback(null, string.Empty);
                LoadBaseModelCallback = null;
            }
            return;
        }

        GameObject trole = GameObject.Instantiate(go as GameObject);
        this.transform.ChangeTransformParentZero(trole.transform);
      
        HeadTransform = GetHeadTransform(trole.transform);
        // The head copy is stripped of children and kept beside the model as a fixed reference for
        // head-mounted parts in SetDummyPart and SetGroupSuitPart.
        HeadTransformClone = GameObject.Instantiate(HeadTransform.gameObject).transform;
        HeadTransformClone.ClearChildren();
        HeadTransformClone.name = "HeadTransformClone";
        HeadTransform.SetTransform(HeadTransformClone);
        HeadTransformClone.parent = transform;
        mCharacterAnimator = trole.GetComponent<Animator>();
        
        //清除掉所有玩家衣服
        Renderer[] tOldRenders = base.gameObject.GetComponentsInChildren<Renderer>(true);
        // Includes inactive objects; the base model is kept for its skeleton and Animator, while
        // face and eyes come back as parts loaded by LoadFaceEyes.
        foreach (Renderer tr in tOldRenders)
        {
            GameObject.DestroyImmediate(tr.gameObject);
        }

        List<sEquip> es = callbackparam as List<sEquip>;
        // No equipment list means a plain role reset: only face and eyes are queued. Otherwise old
        // renderers are collected, parts cleared, and face, eyes and equipment queued.
        if (es == null)
        {
            //重置Avatar
            SetCurrentSelectRoleAvatar();
        }
        else
        {
            AddWillClearRenderer();
            //移除旧Mesh
            ClearRenderer();

            //清除了所有和属性有关的数据
            CurrentAvatar.RemoveAll();

            LoadFaceEyes();

            SetPart(es);

        }

        // Starts part loads for everything now in CurrentAvatar; the base callback below fires
        // right away with the new model instance, before the parts finish.
        StartLoadAllAvatar();

        if (LoadBaseModelCallback != null)
        {
            LoadBaseModelCallback(trole, string.Empty);
            LoadBaseModelCallback = null;
        }
    }


    /// <summary>
    /// Each part is marked as loading before its request is sent. StartLoadPart clears the flag of
    /// a part it skips for an empty bundle or asset name.
    /// </summary>
    void StartLoadAllAvatar()
    {
        // Collect current renderers first so they stay visible until the new parts are ready and
        // are destroyed afterwards by ClearRenderer.
        AddWillClearRenderer();
        foreach (CharacterAvaterPartData cdata in CurrentAvatar._PartList)
        {
            cdata.SetLoading(true);
            StartLoadPart(cdata.BundleName, cdata.AssetName, cdata);
        }

        // Completion is polled rather than counted: the coroutine waits for every part's loading
        // flag to clear.
        StartCoroutine(WaitForCombineMesh());
    }



    IEnumerator WaitForCombineMesh()
    {
        // Checked once per frame; a part whose flag is never cleared keeps this loop, and the
        // completion callback, waiting.
        while(CurrentAvatar.IsAvatarLoading())
        {
            yield return 0;
        }

        // ClearRenderer is handed this object as showGo, so all parts hidden on load are enabled
        // only after old renderers are destroyed.
        yield return StartCoroutine(CombineMeshMultiMat());

        if (LoadModelCompletedCallback != null)
        {
            LoadModelCompletedCallback(gameObject,string.Empty);
            LoadModelCompletedCallback = null;
        }
    }


    void StartLoadMaterial(CharacterAvaterPartData data,Renderer renderer)
    {
        // The renderer and part travel together as the load parameter so OnLoadedMaterial knows
        // what to assign and which flag to clear.
        CharacterLoader.MaterialLoadParam lp = new CharacterLoader.MaterialLoadParam(renderer, data);

        // A part with no material finishes immediately; otherwise its loading flag stays set until
        // OnLoadedMaterial runs.
        if (data.MaterialName == string.Empty)
        {
            data.SetLoading(false);
            return;
        }
        BaseLoader<CharacterLoader>.Instance.StartLoadMaterial(data.BundleName, data.MaterialName, OnLoadedMaterial, lp);
    }

    void OnLoadedMaterial(object mat, object param)
    {
        Material tm = mat as Material;
        CharacterLoader.MaterialLoadParam lp = param as CharacterLoader.MaterialLoadParam;

        if (lp != null && tm != null)
        {
            // The loaded material is assigned as sharedMaterial; if the cast fails the renderer
            // keeps its current material but the part is still marked done.
            lp.renderer.sharedMaterial = tm;
        }
        lp.data.SetLoading(false);
    }

    void StartLoadPart(string bundle, string asset, object param)
    {
        // Parts lacking a bundle or asset name are marked done without a request so
        // WaitForCombineMesh does not wait on them.
        if (bundle == string.Empty || asset == string.Empty || param == null)
        {
            CharacterAvaterPartData tData = param as CharacterAvaterPartData;
            if (tData != null)
            {
                tData.SetLoading(false);
            }
            return;
        }
        BaseLoader<CharacterLoader>.Instance.StartLoad(bundle, asset, OnLoadedOne, param);
    }

    void SetAllRendererEnable(GameObject go,bool b)
    {
        // The root renderer is set separately, though GetComponentsInChildren also includes the
        // root's own component.
        Renderer tr = go.GetComponent<Renderer>();
        if (tr != null)
        {
            tr.enabled = b;
        }

        Renderer[] trsArray = go.GetComponentsInChildren<Renderer>(true);

        foreach (Renderer tmr in trsArray)
        {
            tmr.enabled = b;
        }
    }

    void OnLoadedOne(object go, object param)
    {
        CharacterAvaterPartData data = param as CharacterAvaterPartData;


        if (data == null)
        {
            ATrace.Log("Part Loaded Data Error Bundle:" + data.BundleName + "-Asset:" + data.AssetName);
            return;
        }

        // A failed asset load still clears the flag so the avatar can finish without this part.
        if (go == null)
        {
            data.SetLoading(false);
            ATrace.Log("Part Loaded Error Bundle:" + data.BundleName + "-Asset:" + data.AssetName);
            return;
        }

        GameObject trunPart = GameObject.Instantiate(go as GameObject);
        this.transform.ChangeTransformParentZero(trunPart.transform);

        // New parts stay hidden until ClearRenderer enables everything once all parts are ready.
        SetAllRendererEnable(trunPart,false);

        // The part identifier chooses placement: dummy parts go on the head, bone and base parts
        // onto the skeleton, group parts get both. Any other identifier is discarded.
        if (CharacterEntireAvater.IsPartDummy(data.PartIdentifier))
        {
            SetDummyPart(trunPart, data);
        }
        else if (CharacterEntireAvater.IsPartBone(data.PartIdentifier) || CharacterEntireAvater.IsPartBase(data.PartIdentifier))
        {
            SetBonePart(trunPart, data);
        }
        else if (CharacterEntireAvater.IsPartGroup(data.PartIdentifier))
        {
            SetGroupSuitPart(trunPart, data);
        }
        else
        {
            DestroyImmediate(trunPart);
        }
    }

    void ResetBone(SkinnedMeshRenderer smr)
    {
        Transform[] oldBones = smr.bones;
        List<Transform> newBones = new List<Transform>();

        // Bones are matched by name to the first transform with that name under the Animator, in
        // depth-first order, e.g. a part bone named Head_M maps to the base skeleton's Head_M.
        Transform[] tAllChilden = mCharacterAnimator.gameObject.GetComponentsInChildren<Transform>(true);

        foreach (Transform tc in oldBones)
        {
            foreach (Transform childTrans in tAllChilden)
            {
                if (tc.name == childTrans.name)
                {
                    newBones.Add(childTrans);
                    break;
                }
            }
        }

        smr.bones = newBones.ToArray();
        Transform trootbone = smr.rootBone;
        // The root bone is remapped the same way; if no name matches, the part keeps its original
        // root bone.
        foreach (Transform childTrans in tAllChilden)
        {
            if (trootbone.name == childTrans.name)
            {
                smr.rootBone = childTrans;
                break;
            }
        }
    }

    void Rebind()
    {
        // Layer 0's current state and normalized time are saved so the animation resumes where it
        // was, e.g. state S at 0.4 plays on from 0.4, instead of restarting after Rebind.
        AnimatorStateInfo stateInfo = mCharacterAnimator.GetCurrentAnimatorStateInfo(0);

        float time = stateInfo.normalizedTime;

        // Rebind makes the Animator pick up transforms added to or removed from its hierarchy.
        mCharacterAnimator.Rebind();

        mCharacterAnimator.Play(stateInfo.fullPathHash, 0, time);
    }

 
    void SetBonePart(GameObject go, CharacterAvaterPartData data)
    {
        Transform trans = null;
        SkinnedMeshRenderer[] trsArray = go.GetComponentsInChildren<SkinnedMeshRenderer>(true);

        // No break, so if several skinned renderers carry the part name the last one found is
        // used.
        foreach (SkinnedMeshRenderer tsmr in trsArray)
        {
            if (tsmr.gameObject.name == data.PartName)
            {
                trans = tsmr.gameObject.transform;
            }
        }

        if (trans)
        {
            data.Go = trans.gameObject;
            // Only the matched renderer is moved under the Animator; the rest of the instantiated
            // asset is destroyed below.
            mCharacterAnimator.gameObject.transform.ChangeTransformParentZero(trans);
            SkinnedMeshRenderer tsmr = trans.gameObject.GetComponent<SkinnedMeshRenderer>();

            if (tsmr)
            {
                ResetBone(tsmr);//还原骨骼信息
                mCharacter.SetLayerToParent(tsmr.gameObject.transform);
                // The material load, or its empty-name shortcut, is what clears this part's
                // loading flag.
                StartLoadMaterial(data, tsmr);
            }
        }
        DestroyImmediate(go);
    }

    void SetDummyPart(GameObject go, CharacterAvaterPartData data)
    {
        Transform trans = null;

        MeshRenderer[] trsArray = go.GetComponentsInChildren<MeshRenderer>(true);
        foreach (MeshRenderer tsmr in trsArray)
        {
            if (tsmr.gameObject.name == data.PartName)
            {
                trans = tsmr.gameObject.transform;
            }
        }
        
        if (trans)
        {
            data.Go = trans.gameObject;

            // Setting parent keeps the world pose, so reading local values under the head copy
            // captures the part's offset relative to the original head pose.
            trans.parent = HeadTransformClone;
            Vector3 tpos = trans.localPosition;
            Quaternion trot = trans.localRotation;
            Vector3 tscale = trans.localScale;

            // Reapplying those local values under the live head puts the part on the animated head
            // with the same offset it had on the reference head.
            trans.parent = HeadTransform;
            trans.localPosition = tpos;
            trans.localRotation = trot;
            trans.localScale = tscale;

            StartLoadMaterial(data, trans.gameObject.GetComponent<MeshRenderer>());
            mCharacter.SetLayerToParent(trans);
        }
        DestroyImmediate(go);
    }

    void SetGroupSuitPart(GameObject go, CharacterAvaterPartData data)
    {
        Transform trans = null;

        // Any transform with the part name qualifies here, not only renderers; the last match
        // wins.
        Transform[] trsArray = go.GetComponentsInChildren<Transform>(true);
        foreach (Transform tsmrtrans in trsArray)
        {
            if (tsmrtrans.name == data.PartName)
            {
                trans = tsmrtrans;
            }
        }

        if (trans)
        {
            data.Go = trans.gameObject;
            mCharacterAnimator.gameObject.transform.ChangeTransformParentZero(trans);
            SkinnedMeshRenderer[] trsArraySkinned = trans.GetComponentsInChildren<SkinnedMeshRenderer>(true);
            // Skinned children of the group are rebound to the base skeleton like a bone part,
            // each starting its own material load.
            foreach (SkinnedMeshRenderer tsmr in trsArraySkinned)
            {
                ResetBone(tsmr);//还原骨骼信息
                mCharacter.SetLayerToParent(tsmr.gameObject.transform);
                StartLoadMaterial(data, tsmr);
            }
            MeshRenderer[] trsArrayMesh = trans.GetComponentsInChildren<MeshRenderer>(true);
            // For each mesh renderer it is the whole group root, not the renderer, that is moved
            // to the head; repeating the move per renderer gives the same result.
            foreach (MeshRenderer tsmr in trsArrayMesh)
            {
                trans.parent = HeadTransformClone;
                Vector3 tpos = trans.localPosition;
                Quaternion trot = trans.localRotation;
                Vector3 tscale = trans.localScale;

                trans.parent = HeadTransform;
                trans.localPosition = tpos;
                trans.localRotation = trot;
                trans.localScale = tscale;

                StartLoadMaterial(data, tsmr);
                mCharacter.SetLayerToParent(trans);
            }

        }
        DestroyImmediate(go);
    }

    Transform GetHeadTransform(Transform parent)
    {
        // The path lookup comes first. When it misses, the scene is searched for "Head_M";
        // whenever that scene search found nothing, "Qban:Head_M" is tried, and any object either
        // search finds is what is returned.
        Transform th = parent.FindChild(HeadPath);
        GameObject tsearcherHeadTrans = null;
        if (th == null)
        {
            tsearcherHeadTrans = GameObject.Find("Head_M");
        }
        if (tsearcherHeadTrans == null)
        {
            tsearcherHeadTrans = GameObject.Find("Qban:Head_M");
        }

        if (tsearcherHeadTrans)
        {
            th = tsearcherHeadTrans.transform;
        }

        return th;
    }

    void AddWillClearRenderer()
    {
        // Detaching every renderer, inactive ones included, takes the old parts off the skeleton
        // before new parts are parented there.
        Renderer[] tNewRenderers = mCharacterAnimator.gameObject.GetComponentsInChildren<Renderer>(true);

        foreach (Renderer ts in tNewRenderers)
        {
            ts.transform.parent = null;
        }

        if (_WillRemoveRenderers != null)
        {
            // Earlier entries already destroyed are dropped and the rest kept, e.g. 3 still alive
            // plus 2 new gives 5 to destroy.
            tNewRenderers = _WillRemoveRenderers.Where(r => r != null).Concat(tNewRenderers).ToArray();
        }
        _WillRemoveRenderers = tNewRenderers;
    }

    IEnumerator ClearRenderer(GameObject showGo = null)
    {
        //下一帧在做，先执行一下
        yield return 0;
        // Waits one frame so parts moved this frame are in place before the Animator rebinds to
        // the changed hierarchy and the look-at IK solver is updated once.
        Rebind();
        LookAtIK lookat = GetComponentInChildren<LookAtIK>();
        if (lookat != null)
        {
            lookat.solver.Update();
        }
        //开启，不然有问题？
        yield return 0;
        //移除旧Mesh
        foreach (Renderer ts in _WillRemoveRenderers)
        {
            if (ts != null)
            {
                GameObject.DestroyImmediate(ts.gameObject);
            }
        }
        // Enabling happens last, so new parts first appear in the same step that removes the old
        // ones.
        if (showGo != null)
        {
            SetAllRendererEnable(showGo,true);
        }
    }

    void SetCurrentSelectRoleAvatar()
    {
        AddWillClearRenderer();
        CurrentAvatar.RemoveAll();

        LoadFaceEyes();
    }

    void LoadFaceEyes()
    {
        // Face and eyes come from the role's own bundle and asset, with facename and eyesname as
        // the part names to pick out of it.
        CharacterAvaterPartData facedata = new CharacterAvaterPartData(
       CharacterEntireAvater.Enum2Identifier(CharacterEntireAvater.ECA_PART_UNIT.ECA_FACE),
       mRoleConfig.name,
       mRoleConfig.bundlename,
       mRoleConfig.assetname,
            mRoleConfig.facename);

        CharacterAvaterPartData eyedata = new CharacterAvaterPartData(
       CharacterEntireAvater.Enum2Identifier(CharacterEntireAvater.ECA_PART_UNIT.ECA_EYES),
       mRoleConfig.name,
       mRoleConfig.bundlename,
       mRoleConfig.assetname,
            mRoleConfig.eyesname);

        List<CharacterAvaterPartData> templist = new List<CharacterAvaterPartData>();
        templist.Add(facedata);

        CurrentAvatar.AddPart(templist);

        List<CharacterAvaterPartData> templist2 = new List<CharacterAvaterPartData>();
        templist2.Add(eyedata);

        CurrentAvatar.AddPart(templist2);
    }


    IEnumerator CombineMeshMultiMat()
    {
        // Only waits for ClearRenderer with this object as showGo; no meshes are merged here.
        yield return StartCoroutine(ClearRenderer(gameObject));
    }

    void CombineMesh()
    {
        // Merges every active skinned renderer under this object into one mesh with one atlas
        // texture, destroying the sources.
        SkinnedMeshRenderer[] meshFilters = GetComponentsInChildren<SkinnedMeshRenderer>();

        //获取所有绑定的骨骼
        List<Transform> bones = new List<Transform>();
        //获取所有骨骼的权重
        List<BoneWeight> boneWeights = new List<BoneWeight>();

        List<CombineInstance> combineInstances = new List<CombineInstance>();
        List<Texture2D> textures = new List<Texture2D>();

        int subMeshCount = 0;

        foreach (SkinnedMeshRenderer smr in meshFilters)
        {
            subMeshCount += smr.sharedMesh.subMeshCount;
        }

        int[] meshLengths = new int[subMeshCount];
        int boneOffset = 0;
        for (int i = 0; i < meshFilters.Length; i++)
        {
            SkinnedMeshRenderer smr = meshFilters[i];

            //计算boneIndex
            BoneWeight[] boneWeights1 = smr.sharedMesh.boneWeights;
            foreach (BoneWeight bw in boneWeights1)
            {
                BoneWeight tempBoneWeight = bw;
                // Bone indices are shifted by the bone count of earlier renderers, e.g. if the
                // first has 20 bones, index 3 in the second becomes 23 in the combined list.
                tempBoneWeight.boneIndex0 += boneOffset;
                tempBoneWeight.boneIndex1 += boneOffset;
                tempBoneWeight.boneIndex2 += boneOffset;
                tempBoneWeight.boneIndex3 += boneOffset;
                boneWeights.Add(tempBoneWeight);
            }
            boneOffset += smr.bones.Length;

            //获取所有绑定的骨骼
            Transform[] trans = smr.bones;
            foreach (Transform tran in trans)
            {
                bones.Add(tran);
            }

            if (smr.material.mainTexture != null)
            {
                Texture2D texture = smr.GetComponent<Renderer>().sharedMaterial.mainTexture as Texture2D;
                textures.Add(texture);
            }

            //和其他模块代码一样
            CombineInstance CI = new CombineInstance();

            CI.mesh = smr.sharedMesh;
            // Vertex counts per renderer let the UV loop below tell which packed rectangle each
            // combined vertex belongs to.
            meshLengths[i] = CI.mesh.vertexCount;
            CI.transform = smr.transform.localToWorldMatrix;
            combineInstances.Add(CI);

            // Destroy is deferred to the end of the frame, so the source mesh data stays usable
            // for CombineMeshes below.
            Destroy(smr.gameObject);
        }


        List<Matrix4x4> bindposes = new List<Matrix4x4>();

        //BLOG: 一定要正确计算骨骼的局部空间矩阵
        //Correct bug : http://forum.unity3d.com/threads/1-3-skinned-meshes-bug.4337/
        for (int i = 0; i < bones.Count; i++)
        {
            // One bindpose per collected bone, in the same order as the bones list and the shifted
            // bone indices.
            bindposes.Add(bones[i].worldToLocalMatrix * transform.worldToLocalMatrix);
        }

        //合成骨骼到一张纹理上
        GameObject tGo = new GameObject("Mesh");
        MiscUtility.SetLayerRecuresive(tGo.transform, gameObject.layer);
        mCharacterAnimator.transform.ChangeTransformParentZero(tGo.transform);
        SkinnedMeshRenderer newSkinnedMesh = tGo.AddComponent<SkinnedMeshRenderer>();
        newSkinnedMesh.sharedMesh = new Mesh();

        //合并Mesh
        newSkinnedMesh.sharedMesh.CombineMeshes(combineInstances.ToArray(), true, true);
        //生成新图片区域
        Texture2D newTexture = new Texture2D(128, 128);
        // PackTextures grows the 128x128 texture as needed and returns each source's rectangle in
        // 0..1 atlas space.
        Rect[] packingResult = newTexture.PackTextures(textures.ToArray(),0); //padding = 0

        //计算图集的新UV
        Vector2[] atlasUVs = newSkinnedMesh.sharedMesh.uv;
        Vector2[] uvs = new Vector2[atlasUVs.Length];

        int index = 0;
        int idx = 0;
        for (int j = 0; j < uvs.Length; j++)
        {
            // Each UV is mapped into its mesh's rectangle, e.g. xMin 0.5, xMax 1 and u 0.2 give
            // 0.6.
            uvs[j].x = Mathf.Lerp(packingResult[index].xMin, packingResult[index].xMax, atlasUVs[j].x);//计算出每个顶点的新UV x
            uvs[j].y = Mathf.Lerp(packingResult[index].yMin, packingResult[index].yMax, atlasUVs[j].y);//计算出每个顶点的新UV y

            // Moves to the next rectangle once the vertex index passes the current mesh's vertex
            // count.
            if (j >= (meshLengths[index] + idx))
            {
                idx += meshLengths[index];
                index++;
            }
        }
        //生成新材质,这里可能丢失材质信息
        Material material = new Material(Shader.Find("Diffuse"));
        material.mainTexture = newTexture;

        //获得新的Mesh
        newSkinnedMesh.sharedMesh.uv = uvs;
        newSkinnedMesh.sharedMaterial = material;
        newSkinnedMesh.bones = bones.ToArray();
        newSkinnedMesh.sharedMesh.boneWeights = boneWeights.ToArray();
        newSkinnedMesh.sharedMesh.bindposes = bindposes.ToArray();
        newSkinnedMesh.sharedMesh.RecalculateBounds();

        // Rebinding lets the Animator drive the new combined renderer, which is then enabled.
        Rebind();

        SetAllRendererEnable(newSkinnedMesh.gameObject, true);

    }

}
