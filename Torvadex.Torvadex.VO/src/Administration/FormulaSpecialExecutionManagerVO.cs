using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Torvadex.Torvadex.VO.Consolidation;
using Torvadex.Torvadex.VO.DataLoad;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Classe que será utilizada para cache dos dados e infomações que
    /// precisam estar disponíveis na execução das Fórmulas Especiais em lote.
    /// Existem algumas informações que precisam ser ordernadas e que devem se equilibrar
    /// na execução. Como exemplo, tem-se o caso das informações dos cenários "Fechados" que ajudam 
    /// determinar quais escopos das fórmulas devem ser atualizadas e em quais tabelas. Quais 
    /// Formulas precisam ser atualizadas e em que ordem devem ser atualizadas. Ela não pode ser mais 
    /// utilizada quando não tem mais o que atualizar.
    /// </summary>
    public class FormulaSpecialExecutionManagerVO
    {
        /// <summary>
        /// Indica se alguma fórmula já foi executada.
        /// </summary>
        public bool HasFormulasExecuted
        {
            get
            {
                // True once any formula has been added through AddExecuted; Reset makes it false
                // again.
                return this._executed.Count > 0;
            }
        }

        /// <summary>
        /// Relação das Fórmulas que estão em lote para ser executadas.
        /// </summary>
        private List<int> _execution = new List<int>();

        /// <summary>
        /// Relação das Fórmulas atualizadas diretamente.
        /// </summary>
        private List<int> _directly = new List<int>();

        /// <summary>
        /// Relação das Fórmulas que já foram executadas.
        /// </summary>
        private List<int> _executed = new List<int>();

        /// <summary>
        /// Relação das Fórmulas que foram atualizadas durante a execução.
        ///
        /// Esta relação pode ser utilizada para comparar se uma fórmula foi atualizada pela execução direta
        /// ou se foi atualizada pela função de ATUALIZAR OUTRAS FÓRMULAS
        /// </summary>
        private List<int> _updated = new List<int>();

        /// <summary>
        /// Tipos dos Cenários
        /// </summary>
        private List<ConsolidationScenarioVO> _scenariosTypes;

        /// <summary>
        /// Todos os TIPOS de Cenários
        /// </summary>
        /// <returns></returns>
        private List<ConsolidationScenarioType> _types = new List<ConsolidationScenarioType>();

        /// <summary>
        /// Códigos de Todos os Cenários para cada TIPO no cache de TIPOS.
        /// </summary>
        /// <returns></returns>
        private List<List<int>> _scenarios = new List<List<int>>();

        /// <summary>
        /// Códigos de Todos os TEMPOS para cada TIPO no cache de TIPOS.
        /// </summary>
        /// <returns></returns>
        private List<List<int>> _times = new List<List<int>>();

        /// <summary>
        /// Verifica se existe um TEMPO que está fechado. Essa informação
        /// será utilizada para determinar o término das fórmulas que precisam ser
        /// executadas.
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, bool> _scenarioTypeTimeClosed = new Dictionary<int, bool>();

        /// <summary>
        /// Tabela de expressões de tabelas temporárias. Aqui poderá ser acessado o SQL para criar
        /// as tabelas temporárias.
        ///
        /// A chave será o código da fórmula e o valor terá uma lista de expressões daquela fórmula.
        /// </summary>
        /// <returns></returns>
        private Dictionary <int, List<FormulaSpecialCommonTableExpressionVO>> _commonTableExpression = new Dictionary<int, List<FormulaSpecialCommonTableExpressionVO>>();

        /// <summary>
        /// Cache dos Códigos de Todos os CENÁRIOS para uma determinada situação.
        /// A 1a chave indica se considerará o cenários ABERTO.
        /// A 2a chave indica se considerará o cenários NÃO ABERTO.
        /// O valor é a relaçãao dos cenários para aquela forma de consideração.
        /// </summary>
        /// <returns></returns>
        private Dictionary<bool, Dictionary<bool, List<int>>> _cacheScenarios = new Dictionary<bool, Dictionary<bool, List<int>>>();

        /// <summary>
        /// Cache dos Códigos de Todos os TEMPOS para uma determinada situação.
        /// A 1a chave indica se considerará o cenários ABERTO.
        /// A 2a chave indica se considerará o cenários NÃO ABERTO.
        /// O valor é a relaçãao dos tempos que se enquandram naquela forma de consideração.
        /// O 3o parametro é um CODIGO de CENARIO que servirá para avaliar se está bem configurado 
        /// as os tempos para esse cenário específico perante as configurações dos cenários.
        /// </summary>
        /// <returns></returns>
        private Dictionary<bool, Dictionary<bool, Dictionary<int?, List<int>>>> _cacheTimes = new Dictionary<bool, Dictionary<bool, Dictionary<int?, List<int>>>>();

        /// <summary>
        /// Cache para confirmar se está bem configurado os cenários de acordo com as informações adicionais 
        /// se estão preenchidas.
        ///
        /// A 1a chave indica se considerará o cenários ABERTO.
        /// A 2a chave indica se considerará o cenários NÃO ABERTO.
        /// </summary>
        /// <returns></returns>
        private Dictionary<bool, Dictionary<bool, bool>> _cacheScenariosTypesWellConfigurated = new Dictionary<bool, Dictionary<bool, bool>>();

        /// <summary>
        /// Dicionário com os filtros a serem utilizado no contexto.
        /// O CHAVE será o código da dimensão, e o valor é uma lista de membros daquela dimensão.
        ///
        /// Se, para uma determinada dimensão, não estiver preenchida os filtros, então não considera os membros específicos
        /// e considerará todos membros da dimensão.
        /// </summary>
        private Dictionary<string, List<string>> _contextFilter = new Dictionary<string, List<string>>();

        /// <summary>
        /// Inicializando o Gerenciador de Execução de Fórmulas Especiais.
        /// 
        /// Guarda o cache de cubos com todos cubos de Formulas e seus 
        /// objetos Filhos.
        /// </summary>
        /// <param name="cubesCache"></param>
        public FormulaSpecialExecutionManagerVO(Dictionary<int, CubeVO> cubesCache)
        {
            // The dictionary is kept by reference and not copied, so cubes added to it later by
            // the caller are visible here.
            this._cubesCache = cubesCache;
        }

        /// <summary>
        /// Inicializando o Gerenciador de Execução de Fórmulas Especiais.
        ///
        /// Guarda o cache de cubos com todos cubos de Formulas e seus 
        /// objetos Filhos.
        ///
        /// Além disso, adiciona as fórmulas que foram atualizadas diretamente logo no início
        /// da execução.
        /// </summary>
        /// <param name="cubesCache"></param>
        /// <param name="formulasDirectly"></param>
        public FormulaSpecialExecutionManagerVO(Dictionary<int, CubeVO> cubesCache, List<FormulaSpecialVO> formulasDirectly)
        {
            this._cubesCache = cubesCache;

            // Duplicates in formulasDirectly are ignored by AddDirectly. Every formula must have
            // FormulaOriginal.Code set, because Code.Value is read.
            foreach (FormulaSpecialVO formula in formulasDirectly)
            {
                this.AddDirectly(formula);
            }
        }

        /// <summary>
        /// Add uma fórmula que foi atualizada diretamente.
        /// </summary>
        /// <param name="formula"></param>
        public void AddDirectly(FormulaSpecialVO formula)
        {
            // Code.Value throws when the formula has no code, so only saved formulas can be
            // registered; the same holds for every method here that reads Code.Value.
            int code = formula.FormulaOriginal.Code.Value;

            if (!this._directly.Contains(code))
            {
                this._directly.Add(code);
            }
        }

        /// <summary>
        /// Retorna se a formula foi atualizada diretamente.
        /// Se retornar FALSE é porque não foi atualizada diretamente.
        /// Se retornar TRUE é porque foi atualizada diretamente.
        /// </summary>
        /// <param name="formula"></param>
        /// <returns></returns>
        public bool IsDirectly(FormulaSpecialVO formula)
        {
            return this.IsDirectly(formula.FormulaOriginal.Code.Value);
        }

        /// <summary>
        /// Retorna se a formula foi atualizada diretamente.
        /// Se retornar FALSE é porque não foi atualizada diretamente.
        /// Se retornar TRUE é porque foi atualizada diretamente.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsDirectly(int code)
        {
            return this._directly.Contains(code);
        }

        /// <summary>
        /// Dependendo da Formula em questão, verifica se a atualização da mesma
        /// será afetada por algo que foi atualizado diretamente ou indiretamente (mas atualizada).
        ///
        /// São avaliadas a própria fórmula e as fórmulas do ciclo informado. Se alguma delas foi
        /// atualizada diretamente, ou se alguma de suas dependências está em execução e ainda não foi
        /// executada ou já foi atualizada, a fórmula é considerada afetada.
        /// </summary>
        /// <param name="cube"></param>
        /// <param name="formula"></param>
        /// <param name="cycle"></param>
        /// <param name="formulas"></param>
        /// <returns></returns>
        public bool IsIndirectlyAffected(CubeVO cube, FormulaSpecialVO formula, List<int> cycle, List<FormulaSpecialVO> formulas)
        {
            // The formula itself is always checked first, so a directly updated formula returns
            // true before the cycle members or any dependency is examined.
            int code = formula.FormulaOriginal.Code.Value;

            // Criando a lista com os códigos da fórmula e das fórmulas que fazem parte do ciclo
            List <int> codesInCycle = new List<int>();
            codesInCycle.Add(code);
            if (cycle != null)
            {
                // The first two entries of the cycle list are skipped; every entry from index 2
                // onward is an index into formulas, not a formula code, and is turned into a code
                // here.
                for (int p = 2; p < cycle.Count; ++p)
                {
                    int codeInCycle = formulas[cycle[p]].FormulaOriginal.Code.Value;

                    if (!codesInCycle.Contains(codeInCycle))
                    {
                        codesInCycle.Add(codeInCycle);
                    }
                }
            }

            // Retirando o dicionário de dependência para verificar se em um dos
            // códigos das fórmulas contidas na variavel (codesInCycle) são dependentes para atualizar
            Dictionary<int, List<int>> dependencies = cube.FormulaSpecialManager.Dependencies;
        
            foreach (int parentCode in codesInCycle)
            {
                // Caso já foi atualizada diretamente significa que será modificada a informação.
                if (this.IsDirectly(parentCode))
                {
                    return true;
                }
                // OTIMIZAÇÃO: Colocado depois da verificação do IsDirectly
                else
                if (dependencies.ContainsKey(parentCode))
                {
                    foreach (int dependenceCode in dependencies[parentCode])
                    {
                        // Precisa verificar se a fórmula será atualizada, pois se já foi verificada e não necessitar de atualização (calcular)
                        // então não faz sentido executar novamente. Caso contrário, se foi verificada e necessitar de atualização (calcular)
                        // então precisa ser verificada novamente.
                        if (this.IsExecution(dependenceCode))
                        {
                            if (this.IsExecuted(dependenceCode))
                            {
                                if (this.IsUpdated(dependenceCode))
                                {
                                    return true;
                                }
                                else continue;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Retorna se a formula está na Relação de Execução.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private bool IsExecution(int code)
        {
            return this._execution.Contains(code);
        }

        /// <summary>
        /// Adiciona a Formula na Relação de Execução.
        /// </summary>
        /// <param name="formula"></param>
        public void AddExecution(FormulaSpecialVO formula)
        {
            int code = formula.FormulaOriginal.Code.Value;

            if (!this._execution.Contains(code))
            {
                this._execution.Add(code);
            }
        }

        /// <summary>
        /// Adiciona a Formula na Relação de Execução (pelo código).
        /// </summary>
        /// <param name="code"></param>
        public void AddExecution(int code)
        {
            if (!this._execution.Contains(code))
            {
                this._execution.Add(code);
            }
        }

        /// <summary>
        /// Adiciona a Formula na Relação de Executadas.
        /// </summary>
        /// <param name="formula"></param>
        public void AddExecuted(FormulaSpecialVO formula)
        {
            int code = formula.FormulaOriginal.Code.Value;

            if (!this._executed.Contains(code))
            {
                this._executed.Add(code);
            }
        }

        /// <summary>
        /// Retorna se a formula está na Relação de Executadas.
        /// </summary>
        /// <param name="formula"></param>
        /// <returns></returns>
        public bool IsExecuted(FormulaSpecialVO formula)
        {
            return this.IsExecuted(formula.FormulaOriginal.Code.Value);
        }

        /// <summary>
        /// Retorna se a formula está na Relação de Executadas.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsExecuted(int code)
        {
            return this._executed.Contains(code);
        }

        /// <summary>
        /// Adiciona a Formula que foi ATUALIZADA na Relação de Atualizadas.
        /// </summary>
        /// <param name="formula"></param>
        public void AddUpdated(FormulaSpecialVO formula)
        {
            int code = formula.FormulaOriginal.Code.Value;

            if (!this._updated.Contains(code))
            {
                this._updated.Add(code);
            }
        }

        /// <summary>
        /// Retorna se a formula está na Relação de Atualizadas.
        /// </summary>
        /// <param name="formula"></param>
        /// <returns></returns>
        public bool IsUpdated(FormulaSpecialVO formula)
        {
            return this.IsUpdated(formula.FormulaOriginal.Code.Value);
        }

        /// <summary>
        /// Retorna se a formula está na Relação de Atualizadas.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsUpdated(int code)
        {
            return this._updated.Contains(code);
        }

        /// <summary>
        /// Init da classe com informações importantes da Consolidação.
        /// </summary>
        /// <param name="scenariosTypes"></param>
        public void SetScenariosTypes(List<ConsolidationScenarioVO> scenariosTypes)
        {
            // Only the first call takes effect. Later calls are ignored even with a different
            // list, so the type, scenario and time lists built below are never rebuilt during the
            // life of this instance.
            if (this._scenariosTypes != null)
            {
                return;
            }

            this._scenariosTypes = scenariosTypes;

            foreach (object type in Enum.GetValues(typeof(ConsolidationScenarioType)))
            {
                ConsolidationScenarioType consolidationType = (ConsolidationScenarioType)type;
                List<int> scenarios;
                List<int> times;
                // _types, _scenarios and _times are parallel lists matched by index, so they must
                // always be appended together. A type is recorded only when it has at least one
                // scenario and one time, so absent types never get an index.
                if (this.ExtractScenarioTypeContext(scenariosTypes.FindAll(st => st.Type == consolidationType), out scenarios, out times))
                {
                    this._types.Add(consolidationType);
                    this._scenarios.Add(scenarios);
                    this._times.Add(times);
                }
            }
        }

        /// <summary>
        /// Retorna os cenários e os tempos dos cenários tendo como chave o TIPO do CENARIO (ex: ABERTO, FECHADO, NAO_ABERTO, etc...)
        /// </summary>
        /// <param name="scenariosTypes"></param>
        /// <param name="scenarios"></param>
        /// <param name="times"></param>
        /// <returns></returns>
        private bool ExtractScenarioTypeContext(List<ConsolidationScenarioVO> scenariosTypes, out List<int> scenarios, out List<int> times)
        {
            scenarios = new List<int>();
            times = new List<int>();

            foreach (ConsolidationScenarioVO scenarioType in scenariosTypes)
            {
                if (!scenarios.Contains(scenarioType.Scenario))
                {
                    scenarios.Add(scenarioType.Scenario);
                }

                if (!times.Contains(scenarioType.Time))
                {
                    times.Add(scenarioType.Time);
                }
            }

            // A type is kept only when it has at least one scenario and one time; with an empty
            // input both lists are empty and false is returned.
            return scenarios.Count > 0 && times.Count > 0;
        }

        /// <summary>
        /// Retorna os cenários e os tempos dos cenários tendo como chave o TIPO do CENARIO (ex: ABERTO, FECHADO, NAO_ABERTO, etc...)
        /// 
        /// Não retorna os códigos dos cenários, mas os vínculos com os TIPO do CENARIO (que é o cenário que é apresentado na 
        /// janela de Consolidação e a informação está de fato armazenada na tabela de cenários).
        /// </summary>
        /// <param name="type"></param>
        /// <param name="scenarios"></param>
        /// <param name="times"></param>
        public bool RetrieveScenarioTypeContext(ConsolidationScenarioType type, out List<int> scenarios, out List<int> times)
        {
            // Both out values are null when the type is missing. When it is found, the internal
            // lists are returned directly, so changing them changes the cache.
            scenarios = times = null;

            int index = this._types.IndexOf(type);

            if (index < 0)
            {
                return false;
            }

            // The index found in _types is valid for _scenarios and _times because
            // SetScenariosTypes always appends to all three together.
            scenarios = this._scenarios[index];
            times = this._times[index];

            return true;
        }

        /// <summary>
        /// Retorna se o determinado TEMPO está fechado. Como não praticamente não muda o cenário fechado 
        /// de um TEMPO com RARA exceção, então podemos armazenar a informação pois quase sempre a
        /// informação será igual e consultada muitas vezes em expressões do mesmo cubo, ou 
        /// de outros cubos, só na mesma aplicação.
        /// </summary>
        /// <param name="timeCode"></param>
        /// <returns></returns>
        public bool IsScenarioTypeTimeClosed(int timeCode)
        {
            // The result is computed once per time code and kept for the life of the instance;
            // Reset does not clear it. If this runs before SetScenariosTypes, _types is empty, so
            // true is cached for that time.
            if (!this._scenarioTypeTimeClosed.ContainsKey(timeCode))
            {
                this._scenarioTypeTimeClosed.Add(timeCode, this.IsScenarioTypeTimeClosedInternal(timeCode));
            }

            return this._scenarioTypeTimeClosed[timeCode];
        }

        /// <summary>
        /// Retorna se o TEMPO está fechado, ou seja, se ele não aparece em nenhum TIPO de cenário
        /// diferente de FECHADO.
        ///
        /// Não validar se o CENARIO está fechado, pois o mesmo TEMPO pode aparecer para outro cenário diferente.
        /// </summary>
        private bool IsScenarioTypeTimeClosedInternal(int timeCode)
        {
            for (int i = 0; i < this._types.Count; ++i)
            {
                // A time counts as closed only when no non-closed type lists it. For example, if
                // time 7 is Closed in scenario 1 and Opened in scenario 2, it is not closed.
                if (this._types[i] != ConsolidationScenarioType.Closed && this._times[i].Contains(timeCode))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Retorna a lista de todos os códigos dos cenários em base a possibilidade de incluir os cenários ABERTOS e/ou NÃO ABERTOS.
        /// Obs.: Usado na Função FazerConsolidacao, onde o FALSO indica que excluirá da lista o códigos com aquele determinado TIPO.
        /// </summary>
        /// <param name="includeOpened"></param>
        /// <param name="includeUnopened"></param>
        /// <returns></returns>
        public List<int> GetScenarios(bool includeOpened, bool includeUnopened)
        {
            // Two-level cache keyed by the includeOpened and includeUnopened flags, so there are
            // at most four lists. It is not cleared by Reset, and the same list instance is
            // returned on every call.
            if (!this._cacheScenarios.ContainsKey(includeOpened))
            {
                this._cacheScenarios.Add(includeOpened, new Dictionary<bool, List<int>>());
            }

            Dictionary<bool, List<int>> cacheIncludesUnopened = this._cacheScenarios[includeOpened];

            if (!cacheIncludesUnopened.ContainsKey(includeUnopened))
            {
                cacheIncludesUnopened.Add(includeUnopened, this.GetScenariosInternal(includeOpened, includeUnopened));
            }

            return cacheIncludesUnopened[includeUnopened];
        }

        /// <summary>
        /// Retorna a lista de todos os códigos dos cenários em base a possibilidade de incluir os cenários ABERTOS e/ou NÃO ABERTOS.
        /// Obs.: Usado na Função FazerConsolidacao, onde o FALSO indica que excluirá da lista o códigos com aquele determinado TIPO.
        /// </summary>
        /// <param name="includeOpened"></param>
        /// <param name="includeUnopened"></param>
        /// <returns></returns>
        private List<int> GetScenariosInternal(bool includeOpened, bool includeUnopened)
        {
            List<int> codesScenarios = new List<int>();

            if (includeOpened)
            {
                // Requires SetScenariosTypes to have been called first; FindAll on a null
                // _scenariosTypes throws. The same precondition applies to GetTimesInternal,
                // Contains, GetScenariosTypesIn and GetScenariosTypesNotIn.
                foreach (ConsolidationScenarioVO scenarioType in this._scenariosTypes.FindAll(st => st.Type == ConsolidationScenarioType.Opened))
                {
                    if (!codesScenarios.Contains(scenarioType.Scenario))
                    {
                        codesScenarios.Add(scenarioType.Scenario);
                    }
                }
            }

            if (includeUnopened)
            {
                foreach (ConsolidationScenarioVO scenarioType in this._scenariosTypes.FindAll(st => st.Type == ConsolidationScenarioType.Unopened))
                {
                    if (!codesScenarios.Contains(scenarioType.Scenario))
                    {
                        codesScenarios.Add(scenarioType.Scenario);
                    }
                }
            }

            return codesScenarios;
        }

        /// <summary>
        /// Retorna a lista de todos os códigos dos tempos em base a possibilidade de incluir os cenários ABERTOS e/ou NÃO ABERTOS.
        /// Obs.: Usado na Função FazerConsolidacao, onde o FALSO indica que excluirá da lista o códigos com aquele determinado TIPO.
        /// </summary>
        /// <param name="includeOpened"></param>
        /// <param name="includeUnopened"></param>
        /// <returns></returns>
        public List<int> GetTimes(bool includeOpened, bool includeUnopened)
        {
            return this.GetTimes(includeOpened, includeUnopened, null);
        }

        /// <summary>
        /// Retorna a lista de todos os códigos dos tempos em base a possibilidade de incluir os cenários ABERTOS e/ou NÃO ABERTOS.
        /// Obs.: Usado na Função FazerConsolidacao, onde o FALSO indica que excluirá da lista o códigos com aquele determinado TIPO.
        ///
        /// Se for indicado o código de cenário, indica que a relação para validação. Caso contrário, vai verificar para todos
        /// os cenários possíveis.
        /// </summary>
        /// <param name="includeOpened"></param>
        /// <param name="includeUnopened"></param>
        /// <param name="scenarioCode"></param>
        /// <returns></returns>
        public List<int> GetTimes(bool includeOpened, bool includeUnopened, int? scenarioCode)
        {
            if (!this._cacheTimes.ContainsKey(includeOpened))
            {
                this._cacheTimes.Add(includeOpened, new Dictionary<bool, Dictionary<int?, List<int>>>());
            }

            Dictionary<bool, Dictionary<int?, List<int>>> cacheIncludesUnopened = this._cacheTimes[includeOpened];

            if (!cacheIncludesUnopened.ContainsKey(includeUnopened))
            {
                cacheIncludesUnopened.Add(includeUnopened, new Dictionary<int?, List<int>>());
            }

            Dictionary<int?, List<int>> cacheScenarios = cacheIncludesUnopened[includeUnopened];

            // A null scenario code is stored under the key -1, so a real scenario code of -1 would
            // share the same cached list as the "all scenarios" query.
            if (!cacheScenarios.ContainsKey(scenarioCode ?? -1))
            {
                cacheScenarios.Add(scenarioCode ?? -1, this.GetTimesInternal(includeOpened, includeUnopened, scenarioCode));
            }

            // The cached list itself is returned, not a copy; a caller that changes it also
            // changes every later result for the same arguments.
            return cacheScenarios[scenarioCode ?? -1];
        }

        /// <summary>
        /// Retorna a lista de todos os códigos dos tempos em base a possibilidade de incluir os cenários ABERTOS e/ou NÃO ABERTOS.
        /// Obs.: Usado na Função FazerConsolidacao, onde o FALSO indica que excluirá da lista o códigos com aquele determinado TIPO.
        ///
        /// Se for indicado o código de cenário, indica que a relação para validação. Caso contrário, vai verificar para todos
        /// os cenários possíveis.
        /// </summary>
        /// <param name="includeOpened"></param>
        /// <param name="includeUnopened"></param>
        /// <param name="scenarioCode"></param>
        /// <returns></returns>
        private List<int> GetTimesInternal(bool includeOpened, bool includeUnopened, int? scenarioCode)
        {
            List<int> codesTimes = new List<int>();

            if (includeOpened)
            {
                foreach (ConsolidationScenarioVO scenarioType in this._scenariosTypes.FindAll(st => st.Type == ConsolidationScenarioType.Opened
                                                                                                && (scenarioCode == null || st.Scenario == scenarioCode.Value)))
                {
                    if (!codesTimes.Contains(scenarioType.Time))
                    {
                        codesTimes.Add(scenarioType.Time);
                    }
                }
            }

            if (includeUnopened)
            {
                foreach (ConsolidationScenarioVO scenarioType in this._scenariosTypes.FindAll(st => st.Type == ConsolidationScenarioType.Unopened
                                                                                                  && (scenarioCode == null || st.Scenario == scenarioCode.Value)))
                {
                    if (!codesTimes.Contains(scenarioType.Time))
                    {
                        codesTimes.Add(scenarioType.Time);
                    }
                }
            }

            return codesTimes;
        }

        /// <summary>
        /// Indica se o cenário, tempo e tipo indicado existe.
        /// </summary>
        /// <param name="scenarioCode"></param>
        /// <param name="timeCode"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool Contains(int scenarioCode, int timeCode, ConsolidationScenarioType type)
        {
            return this._scenariosTypes.Find(st => st.Scenario == scenarioCode && st.Time == timeCode && st.Type == type) != null;
        }

        /// <summary>
        /// Verifica se os cenários informados dentro do arquivo de configuração estão OK.
        ///
        /// Essas informações são em relação ao campo INCLUIR CENARIOS ABERTOS e INCLUIR CENARIOS NAO ABERTOS.
        /// </summary>
        /// <param name="includeOpened"></param>
        /// <param name="includeUnopened"></param>
        public bool IsScenariosTypesWellConfigurated(bool includeOpened, bool includeUnopened)
        {
            if (!this._cacheScenariosTypesWellConfigurated.ContainsKey(includeOpened))
            {
                this._cacheScenariosTypesWellConfigurated.Add(includeOpened, new Dictionary<bool, bool>());
            }

            Dictionary<bool, bool> cacheIncludeUnopened = this._cacheScenariosTypesWellConfigurated[includeOpened];

            if (!cacheIncludeUnopened.ContainsKey(includeUnopened))
            {
                cacheIncludeUnopened.Add(includeUnopened, this.IsScenariosTypesWellConfiguratedInternal(includeOpened, includeUnopened));
            }

            return cacheIncludeUnopened[includeUnopened];
        }

        /// <summary>
        /// Verifica se os cenários informados dentro do arquivo de configuração estão OK.
        ///
        /// Essas informações são em relação ao campo INCLUIR CENARIOS ABERTOS e INCLUIR CENARIOS NAO ABERTOS.
        /// </summary>
        /// <param name="includeOpened"></param>
        /// <param name="includeUnopened"></param>
        private bool IsScenariosTypesWellConfiguratedInternal(bool includeOpened, bool includeUnopened)
        {
            // A false result here is cached by IsScenariosTypesWellConfigurated, so a call made
            // before SetScenariosTypes keeps returning false for that flag pair even after the
            // types are set.
            if (this._scenariosTypes == null)
            {
                return false;
            }

            List<ConsolidationScenarioVO> scenariosTypesIn = this.GetScenariosTypesIn(includeOpened, includeUnopened);
            List<ConsolidationScenarioVO> scenariosTypesNotIn = this.GetScenariosTypesNotIn(includeOpened, includeUnopened);

            // The configuration is rejected when any time in an included type also appears in an
            // excluded type. Closed is always excluded. For example, with includeOpened true, a
            // time 5 that is Opened in scenario 1 and Closed in scenario 2 gives false.
            foreach (ConsolidationScenarioVO scenarioTypeIn in scenariosTypesIn)
            {
                if (scenariosTypesNotIn.Find(st => st.Time == scenarioTypeIn.Time) != null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Retorna os cenários que serão considerados.
        /// </summary>
        /// <returns></returns>
        private List<ConsolidationScenarioVO> GetScenariosTypesIn(bool includeOpened, bool includeUnopened)
        {
            List<ConsolidationScenarioVO> scenarioIn = new List<ConsolidationScenarioVO>();

            if (includeOpened)
            {
                scenarioIn.AddRange(this._scenariosTypes.FindAll(st => st.Type == ConsolidationScenarioType.Opened));
            }

            if (includeUnopened)
            {
                scenarioIn.AddRange(this._scenariosTypes.FindAll(st => st.Type == ConsolidationScenarioType.Unopened));
            }

            return scenarioIn;
        }

        /// <summary>
        /// Retorna os cenários que NÃO serão considerados.
        /// </summary>
        /// <returns></returns>
        private List<ConsolidationScenarioVO> GetScenariosTypesNotIn(bool includeOpened, bool includeUnopened)
        {
            List<ConsolidationScenarioVO> scenariosNotIn = new List<ConsolidationScenarioVO>();

            // Closed entries are always excluded, whatever the two flags say.
            scenariosNotIn.AddRange(this._scenariosTypes.FindAll(st => st.Type == ConsolidationScenarioType.Closed));

            if (!includeOpened)
            {
                scenariosNotIn.AddRange(this._scenariosTypes.FindAll(st => st.Type == ConsolidationScenarioType.Opened));
            }

            if (!includeUnopened)
            {
                scenariosNotIn.AddRange(this._scenariosTypes.FindAll(st => st.Type == ConsolidationScenarioType.Unopened));
            }

            return scenariosNotIn;
        }

        #region Contexto e Filtros
        /// <summary>
        /// Mantém o filtro das dimensões a serem utilizadas na execuçãa das fórmulas especiais em lote.
        /// 
        /// Os filtros serão utilizados antes de efetivar o contexto (Lock Coordinate) para que o sistema
        /// já calcule o número exato da quantidade de linha para as tabelas. Caso contrário,
        /// são criadas tabelas com todas as variações das dimensões da aplicação. Isso pode
        /// gerar consumo desnecessário no Banco de Dados protelando o tempo de execução.
        /// 
        /// Se o gerenciador não for informado, os filtros são limpos.
        /// </summary>
        /// <param name="manager"></param>
        public void InitializeFilters(CubeUpdateManagerVO manager)
        {
            if (manager == null)
            {
                // A null manager clears the filters instead of keeping the ones already set.
                this.ClearFilters();
                return;
            }

            this.InitializeFilters(manager.GetContexts());
        }

        /// <summary>
        /// Mantém o filtro das dimensões a serem utilizadas na execuçãa das fórmulas especiais em lote.
        /// 
        /// Junta os membros de todos os contextos informados, por dimensão, sem repetição.
        /// 
        /// Este filtro não está criando uma restrição da consulta SQL, mas servirá para auxiliar na execução do contexto em lote.
        /// </summary>
        /// <param name="contexts"></param>
        private void InitializeFilters(List<Dictionary<string, List<string>>> contexts)
        {
            // A new dictionary is built and assigned only at the end, so the whole filter is
            // replaced, never merged with the previous one. Members from several contexts are
            // joined per dimension without duplicates, and no contexts gives an empty filter.
            Dictionary <string, List<string>> contextFilter = new Dictionary<string, List<string>>();

            foreach (Dictionary<string, List<string>> additionalContext in contexts)
            {
                foreach (KeyValuePair<string, List<string>> contextKeyValue in additionalContext)
                {
                    if (!contextFilter.ContainsKey(contextKeyValue.Key))
                    {
                        contextFilter.Add(contextKeyValue.Key, new List<string>());
                    }

                    List<string> members = contextFilter[contextKeyValue.Key];

                    foreach (string member in contextKeyValue.Value)
                    {
                        if (!members.Contains(member))
                        {
                            members.Add(member);
                        }
                    }
                }
            }

            this._contextFilter = contextFilter;
        }

        /// <summary>
        /// Remove um filtro do dicionário de filtro.
        /// </summary>
        /// <param name="dimensionCode"></param>
        /// <returns></returns>
        public bool RemoveFilter(string dimensionCode)
        {
            if (!this._contextFilter.ContainsKey(dimensionCode))
            {
                return false;
            }

            this._contextFilter.Remove(dimensionCode);

            return true;
        }

        /// <summary>
        /// Limpa todos os filtro.
        /// </summary>
        public void ClearFilters()
        {
            this._contextFilter = new Dictionary<string, List<string>>();
        }

        /// <summary>
        /// Retorna a lista de filtros contidos.
        /// </summary>
        /// <returns></returns>
        public List<string> RetrieveFilters()
        {
            List<string> filters = new List<string>();

            foreach (KeyValuePair<string, List<string>> filter in this._contextFilter)
            {
                // Only the dimension codes are returned, in a new list, so the caller may remove
                // filters while iterating over it.
                filters.Add(filter.Key);
            }

            return filters;
        }

        /// <summary>
        /// Retorna o filtro de acordo com a dimensão informada.
        /// </summary>
        /// <param name="dimensionCode"></param>
        /// <returns></returns>
        public List<string> RetrieveFilter(string dimensionCode)
        {
            if (!this._contextFilter.ContainsKey(dimensionCode))
            {
                return null;
            }

            // The stored member list is returned directly; a missing dimension gives null, which
            // means no member restriction for that dimension.
            return this._contextFilter[dimensionCode];
        }

        /// <summary>
        /// De acordo com o Cubo e a Formula Especial, remove os filtros das dimensões de tempo
        /// e das dimensões que são utilizadas pela fórmula.
        /// </summary>
        /// <param name="cube"></param>
        /// <param name="formula"></param>
        public void ApplyFilter(CubeVO cube, FormulaSpecialVO formula)
        {
            // The loop runs over a separate list of keys returned by RetrieveFilters, which lets
            // RemoveFilter change _contextFilter during the loop without breaking the enumeration.
            List<string> dimensionCodes = this.RetrieveFilters();

            foreach (string dimensionCode in dimensionCodes)
            {
                DimensionVO dimension = cube.GetDimensionById(dimensionCode);

                // Every filtered dimension code must be resolvable in the cube, because the result
                // is dereferenced directly. Time dimensions and dimensions the formula uses are
                // removed, so the filter never narrows them.
                if (dimension.isTime() || formula.IsDimensionUsed(dimension))
                {
                    this.RemoveFilter(dimensionCode);
                }
            }
        }

        /// <summary>
        /// Indica se existe ao menos um filtro.
        /// </summary>
        /// <returns></returns>
        public bool HasFilter()
        {
            return this._contextFilter.Count > 0;
        }

        /// <summary>
        /// Retorna todo o filtro de contextos das dimensões.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<string>> RetrieveContextFilter()
        {
            return this._contextFilter;
        }
        #endregion

        #region Tabelas (Application Data Loads)
        /// <summary>
        /// Atributo que servirá para cache dos data loads (de forma única)
        /// das aplicação.
        /// </summary>
        private List<DataTableVO> _dataTables;

        /// <summary>
        /// Retorna se já foi carregado as Tabelas e suas configurações.
        /// </summary>
        /// <returns></returns>
        public bool IsLoadedDataTables()
        {
            return this._dataTables != null;
        }

        /// <summary>
        /// Carrega o cache dos Application Data Loads.
        /// </summary>
        /// <param name="dataTables"></param>
        public void LoadDataTables(List<DataTableVO> dataTables)
        {
            this._dataTables = dataTables;
        }

        /// <summary>
        /// Retorna a Application Data Loads tendo como referência o nome.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTableVO GetDataTableByName(string name)
        {
            if (this._dataTables == null)
            {
                return null;
            }

            // The first table whose name matches exactly, case-sensitive, is returned; null means
            // either no match or tables not yet loaded.
            foreach (DataTableVO dataTable in this._dataTables)
            {
                if (dataTable.Name == name)
                {
                    return dataTable;
                }
            }

            return null;
        }
        #endregion

        #region Cache de Cubos e Formulas Especiais
        /// <summary>
        /// Classe que será utilizar como cache do Cubo aberto assim como os 
        /// objetos filhos tais como FormulaSpecialVO, ContextVO. A idéia,
        /// seria que esses objetos VO fossem chegando já carregados.
        /// </summary>
        private Dictionary<int, CubeVO> _cubesCache;

        /// <summary>
        /// Retorna se o cache de cubos já está preenchido.
        /// </summary>
        /// <returns></returns>
        public bool IsLoadedCubesCache()
        {
            return this._cubesCache != null;
        }

        /// <summary>
        /// Carrega o cache de Cubos já com suas respectivas Fórmulas Especiais preenchidas.
        /// </summary>
        /// <param name="cubesCache"></param>
        public void LoadCubesCache(Dictionary<int, CubeVO> cubesCache)
        {
            this._cubesCache = cubesCache;
        }

        /// <summary>
        /// Retorna o cache de cubos, tendo como chave o código do cubo.
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, CubeVO> GetCubesCache()
        {
            return this._cubesCache;
        }
        #endregion

        #region Common Table Expression
        /// <summary>
        /// Adiciona uma expressão (e, se houver, a tabela temporária e como acessá-la)
        /// para a fórmula informada.
        /// </summary>
        /// <param name="formulaCode"></param>
        /// <param name="name"></param>
        /// <param name="sql"></param>
        /// <param name="tableTemporaryName"></param>
        /// <param name="tableTemporarySQL"></param>
        /// <param name="ddlTempTable"></param>
        public void AddCommonTableExpression(int? formulaCode, string name, string sql, string tableTemporaryName, string tableTemporarySQL, string ddlTempTable)
        {
            if (formulaCode == null)
            {
                return;
            }

            // A formula key is created only together with its first expression, so any list stored
            // here always has at least one entry. Expressions keep their insertion order, which is
            // the order the WITH clause lists them in.
            if (!this._commonTableExpression.ContainsKey(formulaCode.Value))
            {
                this._commonTableExpression.Add(formulaCode.Value, new List<FormulaSpecialCommonTableExpressionVO>());
            }

            this._commonTableExpression[formulaCode.Value].Add(new FormulaSpecialCommonTableExpressionVO()
            {
                Name = name,
                SQL = sql,
                TableTemporaryName = tableTemporaryName,
                TableTemporarySQL = tableTemporarySQL,
                DDLCreateTemporaryTable = ddlTempTable,
            });
        }

        /// <summary>
        /// Retorna as expressões de acordo com a fórmula informada.
        /// </summary>
        /// <param name="formulaCode"></param>
        /// <returns></returns>
        public string GetCommonTableExpressions(int? formulaCode)
        {
            // An empty string, not null, is returned when nothing is registered, so callers can
            // always prepend the result to their SQL.
            if (formulaCode == null || this._commonTableExpression.Count == 0 || !this._commonTableExpression.ContainsKey(formulaCode.Value))
            {
                return string.Empty;
            }

            List<FormulaSpecialCommonTableExpressionVO> expressions = this._commonTableExpression[formulaCode.Value];

            StringBuilder sb = new StringBuilder();

            foreach (FormulaSpecialCommonTableExpressionVO expression in expressions)
            {
                // The first expression opens with WITH and each later one is preceded by a comma
                // and a line break. For example, expressions A and B produce "WITH A AS (", the
                // SQL of A, "), ", "B AS (", the SQL of B, ")", then a final line break.
                if (sb.Length == 0)
                {
                    sb.Append("WITH ");
                }
                else
                {
                    sb.AppendLine(", ");
                }

                sb.AppendLine(expression.Name + " AS (");
                sb.AppendLine(expression.SQL);
                sb.Append(")");
            }

            sb.AppendLine();

            return sb.ToString();
        }

        /// <summary>
        /// Retorna todas as expressões que são referentes as Tabelas Temporárias
        /// </summary>
        /// <param name="formulaCode"></param>
        /// <returns></returns>
        public List<FormulaSpecialCommonTableExpressionVO> GetCommonTableExpressionsTemporaryTables(int? formulaCode)
        {
            // Returns null, not an empty list, when the formula has no expressions. When it has
            // expressions but none uses a temporary table, an empty list is returned instead.
            if (formulaCode == null || this._commonTableExpression.Count == 0 || !this._commonTableExpression.ContainsKey(formulaCode.Value))
            {
                return null;
            }

            return this._commonTableExpression[formulaCode.Value].Where(expression => !string.IsNullOrEmpty(expression.TableTemporaryName)).ToList();
        }
        #endregion

        #region Reset
        /// <summary>
        /// Limpa as relações de execução, executadas e atualizadas, os filtros e as expressões.
        /// </summary>
        public void Reset()
        {
            // Only the per-run state is cleared. The directly updated list, the scenario and time
            // caches, the closed-time cache, the data tables and the cubes cache survive, so the
            // scenario types cannot be reloaded after a Reset.
            this._execution = new List<int>();
            this._executed = new List<int>();
            this._updated = new List<int>();
            this._contextFilter = new Dictionary<string, List<string>>();
            this._commonTableExpression = new Dictionary<int, List<FormulaSpecialCommonTableExpressionVO>>();
        }
        #endregion
    }
}
