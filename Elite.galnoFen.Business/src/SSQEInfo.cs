/*
 * Groups one evaluation: an ID, references to the project, area, preparation and listener
 * settings, and a Hashtable of objective data. Every reference starts null until assigned.
 */
using System.Collections;

namespace Elite.galnoFen.Business
{
    public class SSQEInfo
    {

        // 信息ID
        public int infoId { get; set; } = 0;

        // 新建项目
        public SSQENewProjectInfo projectInfo = null;

        // 客观评价
        public Hashtable objectiveInfo = null;
        // 场所信息
        public SSQEAreaInfo ssqeAreaInfo = null;

        // 评测准备数据
        public EvalPrepareInfo evalPrepareInfo = null;

        // 评听人员
        public EvalManSetInfo evalManSetInfo = null;
    }

       
}
