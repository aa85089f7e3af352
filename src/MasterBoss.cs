/*
 * Holds a boss's id, name, tip text, icon name and tweet text, all readable by anyone but set only
 * within derived classes.
 */
using UnityEngine;

public class MasterBoss : MasterBase
{

    //怪物ID
    public string ID { get; protected set; }

    //怪物名称
    public string Name { get; protected set; }

    //怪物Tip
    public string Desc { get; protected set; }

    //怪物图片名
    public string Icon { get; protected set; }

    //twitter内容
    public string TwitterText { get; protected set; }
}
