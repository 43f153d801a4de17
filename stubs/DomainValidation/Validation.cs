// Stand-in for the DomainValidation package (validator, rules and results), which the registry does not serve.
// Only the members that this project calls.
using System.Collections.Generic;
using DomainValidation.Interfaces.Specification;
using DomainValidation.Interfaces.Validation;

namespace DomainValidation.Validation
{
    public class ValidationError
    {
        public ValidationError(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
    }

    public class ValidationResult
    {
        public ValidationResult()
        {
            Erros = new List<ValidationError>();
        }

        /// <summary>A message of its own marks the result as failed, as when an entity is not found.</summary>
        public string Message { get; set; }

        public List<ValidationError> Erros { get; private set; }

        public bool IsValid
        {
            get { return Erros.Count == 0 && string.IsNullOrEmpty(Message); }
        }

        public void Add(ValidationError error)
        {
            Erros.Add(error);
        }
    }

    public class Rule<TEntity>
    {
        private readonly ISpecification<TEntity> _specification;

        public Rule(ISpecification<TEntity> specification, string errorMessage)
        {
            _specification = specification;
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage { get; private set; }

        public bool Validate(TEntity entity)
        {
            return _specification.IsSatisfiedBy(entity);
        }
    }

    public class Validator<TEntity> : IValidation<TEntity>
    {
        private readonly Dictionary<string, Rule<TEntity>> _rules = new Dictionary<string, Rule<TEntity>>();

        protected void Add(string name, Rule<TEntity> rule)
        {
            _rules[name] = rule;
        }

        public ValidationResult Validate(TEntity entity)
        {
            var result = new ValidationResult();
            foreach (var rule in _rules.Values)
                if (!rule.Validate(entity))
                    result.Add(new ValidationError(rule.ErrorMessage));
            return result;
        }
    }
}
