/*
 * Wraps a tree of DepartmentInfoData as a tree of DepartmentModel, built recursively by the
 * constructor. Each node gets a sort weight in depth-first pre-order, and MyMaxSortWeight records
 * the largest weight in its subtree. Example: root given 1, with children A (which has A1) and B,
 * gives A=2, A1=3, B=4, and the root's MyMaxSortWeight ends at 4. Each node keeps a link to its
 * parent, so full names and ancestor lists are built by walking upward.
 */
using System.Collections.Generic;


using Obtato.Kyuyo.Nencho.BizService.Events;

using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    public class DepartmentModel
    {
        /// <summary>
        /// Never assigned here, so it keeps long's default of zero; IsNullDepartment compares
        /// against it.
        /// </summary>
        public static readonly long NullId;

        private DepartmentInfoData _dataContainer = null;
        private DepartmentModel _upperDepartment = null;
        private List<DepartmentModel> _subDepartments = null;
        public List<DepartmentModel> SubDepartments
        {
            get
            {
                return _subDepartments;
            }
        }

        /// <summary>
        /// Highest sort weight used by this node or any descendant, so a following sibling can
        /// start numbering after the whole subtree.
        /// </summary>
        public int MyMaxSortWeight { get; private set; }

        public DepartmentModel(DepartmentInfoData container, DepartmentModel upperModel
            , int sortWeight)
        {
            _upperDepartment = upperModel;
            _subDepartments = new List<DepartmentModel>();
            _dataContainer = container;
            this.ソート順重み = sortWeight;
            this.MyMaxSortWeight = sortWeight;

            // Children are built during construction, so the tree is complete when the constructor
            // returns; each further call appends another set of child models.
            DeploySubDepartments();
        }

        public void DeploySubDepartments()
        {
            // A null child list makes this node a leaf, and MyMaxSortWeight stays equal to its own
            // weight.
            if (_dataContainer.子部門 == null)
            {
                return;
            }

            foreach (var child in _dataContainer.子部門)
            {
                this.MyMaxSortWeight++;    //重みを一つ追加して自分の子部門が持つ
                                            //最大サイズを変更する
                DepartmentModel model = new DepartmentModel(child, this
                    , this.MyMaxSortWeight);
                _subDepartments.Add(model);
                // Taking the child's final maximum makes the next sibling skip every weight the
                // child's subtree used.
                this.MyMaxSortWeight = model.MyMaxSortWeight;
            }
        }
        /// <summary>
        /// Depth-first pre-order search starting at this node; returns the first match or null when
        /// no node in the subtree has the ID.
        /// </summary>
        public DepartmentModel SearchDepartmentById(long idToSearchFor)
        {
            if (idToSearchFor == _dataContainer.ID)
            {
                return this;
            }
            if (_subDepartments.Count == 0)
            {
                return null;
            }
            foreach (var subDepartment in _subDepartments)
            {
                var result = subDepartment.SearchDepartmentById(idToSearchFor);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        public bool IsNullDepartment()
        {
            return (this._dataContainer.ID == NullId);
        }
        public bool IsRootDepartment()
        {
            return (_upperDepartment == null);
        }
        public long ID
        {
            get
            {
                return _dataContainer.ID;
            }
        }

        /// <summary>
        /// Joins ancestor names with " - " but leaves out the root's name: the root and its direct
        /// children return just their own name, and a grandchild A1 under A returns "A - A1".
        /// </summary>
        public string 部門名フル
        {
            get
            {
                if (_upperDepartment == null
                    || _upperDepartment.IsRootDepartment())
                {
                    return 部門名;
                }
                else
                {
                    return _upperDepartment.部門名フル + " - " + 部門名;
                }
            }
        }

        public string 部門名
        {
            get
            {
                return _dataContainer.部門名称;
            }
        }

        public int ソート順重み { get; set; }

        /// <summary>
        /// Recurses to the root before adding, so result fills in root-to-node order, with
        /// departmentModel last; it appends to the list the caller passed in.
        /// </summary>
        public void GetFullDepartments(DepartmentModel departmentModel
            , ref List<DepartmentModel> result)
        {
            //親が存在するのならばそのアイテムを取得
            if (!departmentModel.IsRootDepartment())
            {
                GetFullDepartments(departmentModel._upperDepartment, ref result);
            }

            //取得したアイテムの部門名フルが"事業所"以外なら登録
            if (departmentModel.部門名フル != "事業所")
            {
                result.Add(departmentModel);
            }
        }
    }
}
