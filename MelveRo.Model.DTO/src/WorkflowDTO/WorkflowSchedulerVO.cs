using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Agendamento de Workflow
    /// </summary>
    public class WorkflowSchedulerVO
    {
        /// <summary>
        /// Chave
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// Nome
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Indica se irá ser gerada noticação
        /// </summary>
        public bool CreateNotification { get; set; }

        /// <summary>
        /// Expressão de tempo
        /// </summary>
        public string Expression { get; set; } = "* * * * *";

        /// <summary>
        /// Indica se o agendamento esta habilitado
        /// </summary>
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Última atualização
        /// </summary>
        public DateTime LastModified { get; set; }

        /// <summary>
        /// Chave do usuário que disparou execução
        /// </summary>
        public long UserCode { get; set; }

        /// <summary>
        /// Chave de starter de workflow
        /// </summary>
        public int StarterCode { get; set; }

        /// <summary>
        /// Última execução
        /// </summary>
        public DateTime? LastExecution { get; set; }

        /// <summary>
        /// Próxima execução
        /// </summary>
        public DateTime NextExecution { get; set; }

        /// <summary>
        /// Agente
        /// </summary>
        public string Agent { get; set; }

        /// <summary>
        /// Parâmetros
        /// </summary>
        public Dictionary<int, string> Parameters { get; set; }
    }
}
