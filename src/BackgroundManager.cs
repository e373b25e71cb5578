/*
 * Holds the battlefield layout. Awake caches the spawn points and turns the child wall colliders
 * into play-area limits, which other scripts read for spawn points, movement bounds and drop
 * targets. It also controls which background is shown, either by cycling a list of paired
 * backdrops or by swapping in the boss or hell stage. ChangeBackground(int) hides both stages and
 * the current list entry before it shows the new one.
 */
using UnityEngine;
using System.Collections.Generic;

public class BackgroundManager : MonoBehaviour
{
    /// <summary>
    /// A background made of two objects that are always shown and hidden together.
    /// </summary>
    [System.Serializable]
    public class BackgroundInfo
    {
        public GameObject BG1;
        public GameObject BG2;
        public string Name = string.Empty;

        public void SetVisible(bool isVisible)
        {
            BG1.SetActive(isVisible);
            BG2.SetActive(isVisible);
        }
    }
    
    public List<BackgroundInfo> BackgroundList = new List<BackgroundInfo>();
    
    public static BackgroundManager instance = null;
    
    public GameObject BossStage;
    public GameObject HellStage;

    Vector3 HeroSpawnPoint;
    Vector3 EnemySpawnPoint;
    Vector3 EnemyBattlePoint;

    BoxCollider2D WallTeamLine;
    BoxCollider2D WallLeft;
    BoxCollider2D WallRight;
    BoxCollider2D WallTop;
    BoxCollider2D WallBottom;
    CircleCollider2D LimitedCircle;
    float LimitedLeft;
    float LimitedRight;
    float LimitedTop;
    float LimitedBottom;
    float LimitedFriendTop;
    float LimitedEnemyBottom;
    
    public static Transform TFBegin;
	public static Transform TFEnd;
	
	/// <summary>
	/// The index of the list entry now shown. It starts at 0, and the first ChangeBackground call
	/// hides that entry.
	/// </summary>
	int CurrentBackgroundIndex;
	
	void Awake()
	{
		instance = this;

		// Every child path here must exist, because a missing child makes the following .position
		// or GetComponent call throw.
		TFBegin = transform.FindChild("TFBegin");
		TFEnd = transform.FindChild("TFEnd");

		HeroSpawnPoint = transform.FindChild("HeroSpawnPoint").position;
		EnemySpawnPoint = transform.FindChild("EnemySpawnPoint").position;
		EnemyBattlePoint = transform.FindChild ("EnemyBattlePoint").position;

		WallTeamLine = transform.FindChild("Wall/Team").GetComponent<BoxCollider2D>();
		WallTop = transform.FindChild("Wall/T").GetComponent<BoxCollider2D>();
		WallLeft = transform.FindChild("Wall/L").GetComponent<BoxCollider2D>();
		WallRight= transform.FindChild("Wall/R").GetComponent<BoxCollider2D>();
		WallBottom = transform.FindChild("Wall/B").GetComponent<BoxCollider2D>();
		// The circle collider sits on the same Wall/Team object as the team-line box.
		LimitedCircle = transform.FindChild("Wall/Team").GetComponent<CircleCollider2D>();

		// Each limit is the inner face of its wall. For example, a top wall centred at y 6 with
		// half-height 1 gives LimitedTop 5, and a left wall centred at x -9 with half-width 1
		// gives LimitedLeft -8.
		LimitedTop = WallTop.bounds.center.y - WallTop.bounds.extents.y;
		LimitedBottom = WallBottom.bounds.center.y + WallBottom.bounds.extents.y;
		LimitedLeft = WallLeft.bounds.center.x + WallLeft.bounds.extents.x;
		LimitedRight = WallRight.bounds.center.x - WallRight.bounds.extents.x;
	}

    public void InitBackground()
    {
        ChangeBackground(0);
    }

    /// <summary>
    /// 다음 배경으로 변경함.
    /// </summary>
    public void ChangeBackground()
    {
        ChangeBackground(CurrentBackgroundIndex + 1);
    }

    /// <summary>
    /// CurrentBackgroundIndex is left unchanged here, so a later ChangeBackground hides that same
    /// entry again before showing the next one.
    /// </summary>
    public void ChangeBossBackground()
    {
        BackgroundList[CurrentBackgroundIndex].SetVisible(false);

        if (PlayerManager.PlayerAsset.m_IsHellMode == true)
        {
            BossStage.SetActive(false);
            HellStage.SetActive(true);
            return;
        }
        else
        {
            BossStage.SetActive(true);
            HellStage.SetActive(false);
        }
    }

    public void ChangeHellBackground()
    {
        BackgroundList[CurrentBackgroundIndex].SetVisible(false);

        BossStage.SetActive(false);
        HellStage.SetActive(true);
    }

    /// <summary>
    /// 지정된 배경을 출력함.
    /// </summary>
    public void ChangeBackground(int index)
    {
        // A negative index is clamped to 0 and a large index wraps. With 3 backgrounds, calling
        // ChangeBackground() from index 2 asks for 3 and shows entry 0. An empty list makes the
        // modulo throw.
        if (index < 0) index = 0;
        index %= BackgroundList.Count;

        BossStage.SetActive(false);
        HellStage.SetActive(false);
        // The old entry is hidden before the index changes. If the new index equals the current
        // one, that entry is hidden and then shown again.
        BackgroundList[CurrentBackgroundIndex].SetVisible(false);

        CurrentBackgroundIndex = index;

        BackgroundList[CurrentBackgroundIndex].SetVisible(true);
    }

    /// <summary>
    /// Projects from onto the edge of the team circle along the line from its centre. A point 10
    /// units right of the centre with radius 4 maps to 4 units right. If from is the centre itself,
    /// normalized gives zero and the centre is returned.
    /// </summary>
    public Vector3 GetLimitedPosFromEnemy(Vector3 from)
    {
        Vector3 direction = from - LimitedCircle.bounds.center;
        return LimitedCircle.bounds.center + direction.normalized * LimitedCircle.radius;
    }

    /// <summary>
	/// 낙하지점 포인트를 반환함.
	/// 리스폰 포인트를 반환함.
	/// </summary>
	public Vector3 GetRandomSpawnArea()
	{
		// x spans the inner faces of the side walls, and y runs from the bottom limit up to
		// LimitedFriendTop.
		return Vector3.right * Random.Range(LimitedLeft, LimitedRight) + Vector3.up * Random.Range(LimitedBottom, LimitedFriendTop);
	}

    public Vector3 GetHeroSpawnPoint()
    {
        return HeroSpawnPoint;
    }

    public Vector3 GetEnemySpawnPoint()
    {
        return EnemySpawnPoint;
    }

    public Vector3 GetEnemyBattlePoint()
    {
        return EnemyBattlePoint;
    }

	public Vector3 GetSubEnemySpawnPoint()
	{
		// x lies between the side limits, and y runs from LimitedEnemyBottom up to the top limit.
		return Vector3.right * Random.Range(LimitedLeft, LimitedRight) + Vector3.up * Random.Range(LimitedEnemyBottom, LimitedTop);
	}
	
	public float GetLimitedTopY()
	{
		return LimitedTop;
	}

	public float GetLimitedBottomY()
	{
		return LimitedBottom;
	}

	public float GetLimitedLeftX()
	{
		return LimitedLeft;
	}

	public float GetLimitedRightX()
	{
		return LimitedRight;
	}

	/// <summary>
	/// 이동제한 영역의 위쪽 중심 포인트를 반환.
	/// </summary>
	public Vector3 GetRandomTopPoint()
	{
		// Returns a random x between the side limits, placed on the top limit.
		return Vector3.right * Random.Range(LimitedLeft, LimitedRight) + Vector3.up * LimitedTop;	// 상단 중심점
	}

	/// <summary>
	/// 이동제한 영역의 도착 포인트를 반환.
	/// </summary>
	public Vector3 GetRandomBottomPoint()
	{
		// Returns a random x between the side limits, placed on the bottom limit.
		return Vector3.right * Random.Range(LimitedLeft, LimitedRight) + Vector3.up * LimitedBottom;
	}
}
