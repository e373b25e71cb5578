using UnityEngine;
using GoogleFu;

/// <summary>
/// 각종 업그레이드 적용 매니저
/// </summary>
public class UpgradeManager : MonoBehaviour
{

}
