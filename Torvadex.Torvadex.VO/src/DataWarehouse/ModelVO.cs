using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.DataWarehouse
{
    /// <summary>
    /// Modelo de <i>Data Warehouse</i>.
    /// </summary>
    public class ModelVO
    {
        #region Properties
        /// <summary>
        /// Código do modelo.
        /// </summary>
        public int Code
        {
            get;
            set;
        }

        /// <summary>
        /// Código da aplicação que contém o modelo.
        /// </summary>
        public int ApplicationCode
        {
            get;
            set;
        }

        /// <summary>
        /// Código do modelo que serviu de base para a formação desse modelo.
        /// </summary>
        public int? ParentCode
        {
            get;
            set;
        }

        /// <summary>
        /// Tipo do modelo.
        /// </summary>
        public ModelType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Nome do modelo.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Descrição do modelo.
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Nome da instância da base de dados que contém o modelo.
        /// </summary>
        public string Server
        {
            get;
            set;
        }

        /// <summary>
        /// Login utilizado para conexão com a base de dados.
        /// </summary>
        public string Login
        {
            get;
            set;
        }

        /// <summary>
        /// Senha utilizada para conexão com a base de dados.
        /// </summary>
        public string Password
        {
            get;
            set;
        }

        /// <summary>
        /// Base de dados do modelo.
        /// </summary>
        public string Database
        {
            get;
            set;
        }

        /// <summary>
        /// Data de última modificação do modelo.
        /// </summary>
        public DateTime Updated
        {
            get;
            set;
        }

        /// <summary>
        /// Data de última publicação do modelo.
        /// </summary>
        public DateTime? Published
        {
            get;
            set;
        }

        /// <summary>
        /// Indica se o modelo está publicado.
        /// </summary>
        public bool IsPublished
        {
            get
            {
                // A model counts as published only when the publish timestamp exactly equals the
                // last update. Any later change to Updated makes it unpublished again, and so does
                // a null Published.
                return Published.HasValue ? Published.Value == Updated : false;
            }
        }
        #endregion

        #region Composition
        /// <summary>
        /// Coleção de tabelas do modelo.
        /// </summary>
        public ModelTableCollectionVO ModelTables
        {
            get;
            set;
        }

        /// <summary>
        /// Coleção de contextos.
        /// </summary>
        public ModelContextCollectionVO ModelContexts
        {
            get;
            set;
        }

        /// <summary>
        /// Coleção de dependentes do modelo.
        /// </summary>
        public List<ModelVO> Models
        {
            get;
            set;
        }

        /// <summary>
        /// Coleção de classes do modelo.
        /// </summary>
        public ModelClassCollectionVO Classes
        {
            get;
            set;
        }

        /// <summary>
        /// Coleção de filtros
        /// </summary>
        public ModelFilterCollectionVO Filters
        {
            get;
            set;
        }
        #endregion

        #region Constructor
        public ModelVO()
        {
            // Description and every composed collection start out non-null, so the lookups below
            // can iterate without guards.
            Description = String.Empty;
            ModelTables = new ModelTableCollectionVO();
            ModelContexts = new ModelContextCollectionVO();
            Models = new List<ModelVO>();
            Classes = new ModelClassCollectionVO();
            Filters = new ModelFilterCollectionVO();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Busca a tabela associada ao código informado.
        /// </summary>
        /// <param name="modelContextTable">Código da tabela.</param>        
        public ModelContextTableVO GetModelContextTable(int modelContextTable)
        {
            foreach (ModelContextVO modelContext in ModelContexts)
            {
                foreach (ModelContextTableVO modelContextTableVO in modelContext.ModelContextTables)
                {
                    if (modelContextTableVO.Code == modelContextTable)
                    {
                        return modelContextTableVO;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Busca a tabela associada ao nome informado.
        /// </summary>
        /// <param name="modelContextTableName">Nome da tabela.</param>        
        public ModelContextTableVO GetModelContextTable(string modelContextTableName)
        {
            foreach (ModelContextVO modelContext in ModelContexts)
            {
                foreach (ModelContextTableVO modelContextTableVO in modelContext.ModelContextTables)
                {
                    if (modelContextTableVO.Name == modelContextTableName)
                    {
                        return modelContextTableVO;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Busca o objeto associado ao código informado.
        /// </summary>
        /// <param name="modelObjectCode">Código do objeto.</param>
        public ModelObjectVO GetModelObject(int modelObjectCode)
        {
            foreach (ModelClassVO classVO in Classes)
            {
                ModelObjectVO modelObjectVO = classVO.Objects.GetModelObject(modelObjectCode);
                if (modelObjectVO != null)
                {
                    return modelObjectVO;
                }
            }

            return null;
        }
        #endregion
    }
}
